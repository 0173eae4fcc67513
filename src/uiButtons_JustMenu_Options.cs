/*
 * Puts a main-menu button at the bottom right; touching it plays a sound, pulses the button, saves
 * the two volume settings to PlayerPrefs and loads Menu. While a gamepad is connected, Update
 * keeps a looping pulse on the button whenever Stuff.options_MOGA_select is 3 and stops it for any
 * other value. coroutine_started makes the loop start once, not every frame.
 */
using UnityEngine;
using System.Collections;

public class uiButtons_JustMenu_Options : MonoBehaviour {


	
	public UIObject button;

	public bool coroutine_started;
	
	
	// Use this for initialization
	void Start () {
		
		
		UIButton button_next = UIButton.create("button_mainmenu.png", "button_mainmenu.png", 0, 0);
		button_next.positionFromBottomRight(0.025f, 0.03f);
		button_next.centerize();
		button_next.onTouchDown += onTouchUpInside_NextButton;
        
		

		
		
		button=button_next;

		// Wide screens get a 1.6 base scale, matching the 1.6 to 2 range that animateButton uses
		// there.
		if (Screen.width>1600){
			
			button.localScale=new Vector3(  1.6f, 1.6f, 1f);
			
			
			
		}

	}
	
	
	/// <summary>
	/// Every 0.4 s it starts a 0.2 s autoreversing swell of 25%, and it stops only through
	/// StopAllCoroutines in Update.
	/// </summary>
	private IEnumerator animateButton (UIObject sprite){

		while (true){	
				
				if (Screen.width>1600){
					UIAnimation ani = sprite.scaleFromTo(0.2f, new Vector3(1.6f, 1.6f, 1f), new Vector3(2f, 2f, 1f), Easing.Sinusoidal.easeOut);
					ani.autoreverse = true;	
				}else{
					UIAnimation ani = sprite.scaleFromTo(0.2f, new Vector3(1f, 1f, 1f), new Vector3(1.25f, 1.25f, 1f), Easing.Sinusoidal.easeOut);
					ani.autoreverse = true;	
				}

			
			yield return new WaitForSeconds(0.4f);
		}
	}

	void Update () {


		
		if (Stuff.MOGA_connected)
		{	
			
			if (Stuff.options_MOGA_select == 3){
				if (!coroutine_started){
					coroutine_started=true;
					StartCoroutine(animateButton(button));

				}
			}else{
				if (coroutine_started){
					coroutine_started=false;
					StopAllCoroutines();
				}
			}

		}

	}
	
	
	
	
	////////////buttons touch down
	

	
	public void onTouchUpInside_NextButton(UIButton sender){
		audio.Play();
		UIAnimation ani = sender.scaleFromTo(0.14f, new Vector3(1f, 1f, 1f), new Vector3(1.4f, 1.4f, 1f), Easing.Sinusoidal.easeOut);
		ani.autoreverse = true;	
		ani.onComplete = gonext;
	}
	
	/// <summary>
	/// Stores the current Stuff effect and music volumes under volume_fx and volume_music before
	/// the scene changes.
	/// </summary>
	public void gonext(){
		PlayerPrefs.SetFloat("volume_fx",Stuff.volume_fx);
		PlayerPrefs.SetFloat("volume_music",Stuff.volume_music);
		Application.LoadLevel("Menu");	
	}
	
}
