/*
 * Shows a next button after an ad screen and routes the player on to the loader for the mode they
 * last played. Start is a coroutine: it reads the MOGA key map at once, then waits one second
 * before enabling input and building the button. Its flags keep Update from touching the button or
 * accepting presses until then. gonext picks the loader scene from Stuff.lastlevel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins.Core;
using Holoville.HOTween.Plugins;

public class uiButtons_Next_adscreen : MonoBehaviour {
	
	public KeyCode aButtonKeyCode;
	public KeyCode bButtonKeyCode;
	public KeyCode SelectKeyCode;
	public KeyCode dpad_left;
	public KeyCode dpad_right;
	public GameObject mogaManagerObject;
	public Moga_ControllerManager mogaManagerScript;
	
	
	public int button_select_moga;
	/// <summary>
	/// Starts true so Update cannot launch the pulse loop on buttons[0] while that slot is still
	/// null during Start's wait.
	/// </summary>
	public bool coroutine_started = true;
	public UIObject[] buttons = new UIObject[1]; // create array

	/// <summary>
	/// These stay false, the bool default, until the wait ends; of the three, only canpush_buttons
	/// is read, to gate pad presses.
	/// </summary>
	public bool canpush;
	public bool canpush_dpad;
	public bool canpush_buttons;

	
	IEnumerator Start () {

		coroutine_started = true; //wait before moga chech
		
		mogaManagerObject = GameObject.Find("MogaControllerManager");
		if (mogaManagerObject!= null)
		{
			mogaManagerScript = (Moga_ControllerManager)mogaManagerObject.GetComponent(typeof(Moga_ControllerManager));
			if (mogaManagerScript != null)
			{
				Moga_Input.RegisterMogaController();
				//MOGA Controller Map
				aButtonKeyCode = mogaManagerScript.p1ButtonA;
				bButtonKeyCode = mogaManagerScript.p1ButtonB;
				SelectKeyCode = mogaManagerScript.p1ButtonSelect;
				dpad_left = mogaManagerScript.p1ButtonDPadLeft;
				dpad_right= mogaManagerScript.p1ButtonDPadRight;
				
				
				if (mogaManagerScript.isControllerConnected())
				{
					Stuff.MOGA_connected = true;
				}
				if (mogaManagerScript.isControllerMogaPro())
				{
					Stuff.is_MOGA_Pro = true;
				}
			
			}
		}

		// Neither pad presses nor touch work during this second, since the button is only created
		// after it.
		yield return new WaitForSeconds(1);
		
		canpush = true;
		canpush_dpad = true;
		canpush_buttons = true;
		// Cleared before the button is built, but with no yield in between, so the next Update
		// already sees buttons[0] set.
		coroutine_started = false;
		
		UIButton button_next = UIButton.create ("button_next.png", "button_next.png", 0, 0);
		button_next.positionFromBottomRight (0.025f, 0.03f);
		button_next.centerize ();
		button_next.onTouchDown += onTouchUpInside_NextButton;

		buttons[0] = button_next;
		
		
		if (Screen.width > 1600) {
			for (int i = 0; i < buttons.Length; i++) {
				buttons[i].localScale = new Vector3(1.6f,1.6f,1);
			}
		}
		
	}
	
	IEnumerator animateButton(UIObject sprite) {
		while( true )
		{
			
			if (Screen.width > 1600) {
				UIAnimation ani = sprite.scaleFromTo( 0.2f, new Vector3(1.6f,1.6f, 1), new Vector3( 2, 2, 1), Easing.Sinusoidal.easeOut );
				ani.autoreverse = true;
			} else {
				UIAnimation ani = sprite.scaleFromTo( 0.2f, new Vector3(1,1,1), new Vector3( 1.25f, 1.25f, 1), Easing.Sinusoidal.easeOut );
				ani.autoreverse = true;
			}
			
			yield return new WaitForSeconds( 0.4f );
		}
	}
	
	void Update()
	{
		if (Stuff.MOGA_connected) {
			if (Screen.width > 1600) {
				for (int i = 0; i < buttons.Length; i++) {
					// With button_select_moga at 0, index 0 is skipped, so this loop never reads
					// the still-null buttons[0] during the wait.
					if (i != button_select_moga) {
						buttons[i].localScale = new Vector3(1.6f,1.6f,1.6f);
					}
				}
			}
			

			if (!coroutine_started) {
				coroutine_started = true;
				StartCoroutine(animateButton(buttons[0]));
			}
			
			// Both pad paths require canpush_buttons, so presses during the first second are
			// dropped.
			if (Moga_Input.GetKeyDown(bButtonKeyCode) && canpush_buttons) { //B for back
				gonext();
			}
			
			if (Moga_Input.GetKeyDown(aButtonKeyCode) || Moga_Input.GetKeyDown(SelectKeyCode)) { //A for enter
				if (canpush_buttons) {
					audio.Play ();
					gonext ();
				}
			}

		
		
			
			
		}
	}
	
	
	
	public void onTouchUpInside_NextButton( UIButton sender )
	{
		audio.Play ();
		UIAnimation animation = sender.scaleFromTo( 0.14f, new Vector3(1.0f, 1.0f, 1.0f), new Vector3(1.4f, 1.4f, 1.0f), Easing.Sinusoidal.easeOut ); //set button anime
		animation.autoreverse = true; //set case reached anime to max size n back to normal size
		
		animation.onComplete = gonext;
	}
	
	
	public void gonext() {
		// Example: "B_level03" loads LoadLevel2 and "survival02" loads LoadSurvival; a value in
		// none of the three lists loads nothing and the screen stays.
		if (Stuff.lastlevel == "level01" ||
		    Stuff.lastlevel == "level02" ||
		    Stuff.lastlevel == "level03" ||
		    Stuff.lastlevel == "level04" ||
		    Stuff.lastlevel == "level05" ||
		    Stuff.lastlevel == "level06" ||
		    Stuff.lastlevel == "level07" ||
		    Stuff.lastlevel == "level08") {
			
			Application.LoadLevel ("LoadLevel");
		} else if (Stuff.lastlevel == "B_level01" ||
		           Stuff.lastlevel == "B_level02" ||
		           Stuff.lastlevel == "B_level03" ||
		           Stuff.lastlevel == "B_level04" ||
		           Stuff.lastlevel == "B_level05" ||
		           Stuff.lastlevel == "B_level06" ||
		           Stuff.lastlevel == "B_level07" ||
		           Stuff.lastlevel == "B_level08") {
			
			Application.LoadLevel ("LoadLevel2");
		} else if (Stuff.lastlevel == "survival01" ||
		    Stuff.lastlevel == "survival02" ||
		    Stuff.lastlevel == "survival03") {
			Application.LoadLevel ("LoadSurvival");      
		}		
	}
	
}
