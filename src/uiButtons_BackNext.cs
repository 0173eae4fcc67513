/*
 * Shows a back button at the bottom left and a next button at the bottom right, and lets either a
 * touch or a gamepad choose one, loading the matching scene through goback or gonext. Start is a
 * coroutine: it reads the gamepad manager and sets the Stuff flags, waits 0.3 s, then builds the
 * buttons and clears coroutine_started so Update can begin pulsing buttons[0]. While a gamepad is
 * connected, Update moves button_select_moga between 0 (next) and 1 (back) using the d-pad, or the
 * analog sticks on a Pro pad, and restarts the pulse on the newly selected button. A or Select
 * then activates the selection.
 */
using UnityEngine;
using System.Collections;


public class uiButtons_BackNext : MonoBehaviour {



	public KeyCode aButtonKeyCode;
	public KeyCode bButtonKeyCode;
	public KeyCode SelectKeyCode;
	public KeyCode dpad_left;
	public KeyCode dpad_right;
	
	public GameObject mogaManagerObject;
	public Moga_ControllerManager mogaManagerScript;
	
	
	
	/// <summary>
	/// Slot 0 is next and slot 1 is back, matching button_select_moga; both stay null until Start's
	/// delay has passed.
	/// </summary>
	public UIObject[] buttons = new UIObject[2];
	
	/// <summary>
	/// Starts true so Update does not pulse buttons[0] before Start has created it; Start clears it
	/// after the delay, and Update sets it again when it starts the first pulse.
	/// </summary>
	public bool coroutine_started = true;

	
	/// <summary>
	/// Edge latches, canpush for the sticks and canpush_dpad for the d-pad, so holding a direction
	/// moves the selection once instead of every frame.
	/// </summary>
	public bool canpush = true;
	public bool canpush_dpad = true;
	public bool canpush_buttons;
    
	public int button_select_moga;			//1 = back, 0 = next
    


	
	
	public string backscreen = "nothing set";
	public string nextcreen = "nothing set";

	
	// Use this for initialization
	IEnumerator Start () {
		
		canpush = true;
		canpush_dpad = true;
		// Gamepad A/Select and selection moves are ignored until the 0.3 s delay in Start passes.
		canpush_buttons = false;
		coroutine_started = true;
		
		mogaManagerObject = GameObject.Find("MogaControllerManager"); //will find a GameObject with the name "MogaControllerManager"
		if (mogaManagerObject != null)	//if this GameObject is found
		{
			
			//The Moga Controller Manager has been found now, so assign the script to the new variable.
			mogaManagerScript = (Moga_ControllerManager) mogaManagerObject.GetComponent ("Moga_ControllerManager");
			
			if (mogaManagerScript != null)	//if this component is found
			{
				
				Moga_Input.RegisterMogaController();
				
				aButtonKeyCode=mogaManagerScript.p1ButtonA;
				bButtonKeyCode=mogaManagerScript.p1ButtonB;
				SelectKeyCode=mogaManagerScript.p1ButtonSelect;
				dpad_left=mogaManagerScript.p1ButtonDPadLeft;
				dpad_right=mogaManagerScript.p1ButtonDPadRight;	
				
				
				if (mogaManagerScript.isControllerConnected ()){
					Stuff.MOGA_connected=true;
				}
				if (mogaManagerScript.isControllerMogaPro()){
					Stuff.is_MOGA_Pro=true;
				}
				
			}
		}
		
		
		
		// Until this wait ends, buttons holds nulls, which is why Update's scale loop checks for
		// null and why the first pulse waits on coroutine_started.
		yield return new WaitForSeconds(0.3f);
		
		canpush_buttons=true;
		coroutine_started=false;

	
		UIButton button_back = UIButton.create("button_back.png", "button_back.png", 0, 0);
		button_back.positionFromBottomLeft(0.025f, 0.03f);
		button_back.centerize();
		button_back.onTouchDown += onTouchUpInside_BackButton;
		buttons[1]=button_back;
		
		
		UIButton button_next = UIButton.create("button_next.png", "button_next.png", 0, 0);
		button_next.positionFromBottomRight(0.025f, 0.03f);
		button_next.centerize();
		button_next.onTouchDown += onTouchUpInside_NextButton;
		buttons[0]=button_next;
		
		// Wide screens get a base scale of 1.6, the value the pulse and Update's reset both start
		// from.
		if (Screen.width>1600){
			for (int x=0;x< buttons.Length; x++){
				buttons[x].localScale=new Vector3(  1.6f, 1.6f, 1f);

			}
		}
		
	
	

	}
	
	
	/// <summary>
	/// The same pulse loop as in the other button scripts: a 0.2 s autoreversing swell every 0.4 s,
	/// from 1.6 to 2 on wide screens or from 1 to 1.25 otherwise, running until StopAllCoroutines.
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
			

				
				// On wide screens every non-selected button is reset to its 1.6 base each frame,
				// so the button that lost the selection mid-pulse does not stay enlarged.
				if (Screen.width>1600){
					for (int x=0;x< buttons.Length; x++){
						if (x!=button_select_moga && buttons[x] != null){
							buttons[x].localScale=new Vector3(  1.6f, 1.6f, 1.6f);

						}
						
					}
				}			
			
			
			if (!coroutine_started){
				coroutine_started=true;
				StartCoroutine(animateButton(buttons[0]));

				
			}
			
			
			if (Stuff.is_MOGA_Pro)
			{
				
				
				// A stick pushed past 0.2 to the right selects next (0). For example, Horizontal
				// at 0.5 while back is selected switches to next once, and canpush then blocks
				// repeats until the sticks are centred again.
				if( Moga_Input.GetAxis( "Horizontal" ) > 0.2 || Moga_Input.GetAxis( "LookHorizontal" ) > 0.2){
					if (canpush && canpush_buttons){	
						canpush=false;
						if (button_select_moga == 1){
							button_select_moga = 0;
							
							audio.Play();
							StopAllCoroutines();
							StartCoroutine(animateButton(buttons[button_select_moga]));
						}
					}
				}
				
				
				// A stick pushed past -0.2 to the left selects back (1); if back is already
				// selected, the latch is still used up but nothing changes.
				if( Moga_Input.GetAxis( "Horizontal" ) < -0.2 || Moga_Input.GetAxis( "LookHorizontal" ) < -0.2){
					if (canpush && canpush_buttons){	
						canpush=false;
						if (button_select_moga == 0){
							button_select_moga = 1;
							
							audio.Play();
							StopAllCoroutines();
							StartCoroutine(animateButton(buttons[button_select_moga]));
						}
					}
				}
				

				
				// Both sticks must be strictly between -0.2 and 0.2 before canpush is re-armed.
				if( Moga_Input.GetAxis( "Horizontal" ) < 0.2 && Moga_Input.GetAxis( "Horizontal" ) > -0.2 && Moga_Input.GetAxis( "LookHorizontal" ) < 0.2 && Moga_Input.GetAxis( "LookHorizontal" ) > -0.2){
					canpush=true;
				}
			}	
			
			
			
		// The d-pad uses its own latch: right selects next, left selects back, and the latch
		// re-arms only when neither direction key is held.
		if (Moga_Input.GetKey(dpad_right) && canpush_dpad && canpush_buttons){		
			canpush_dpad=false;
			if (button_select_moga == 1){
				button_select_moga = 0;
				
				
				audio.Play();
				StopAllCoroutines();
				StartCoroutine(animateButton(buttons[button_select_moga]));
		} 
		}else if(Moga_Input.GetKey(dpad_left) && canpush_dpad && canpush_buttons){
			canpush_dpad=false;
			if (button_select_moga == 0){
				button_select_moga = 1;
				
				
				audio.Play();
				StopAllCoroutines();
				StartCoroutine(animateButton(buttons[button_select_moga]));
			}
		}else if(!Moga_Input.GetKey(dpad_left) && !Moga_Input.GetKey(dpad_right)){
			canpush_dpad = true;
		}
			
		
			
			// B goes back at once, without checking canpush_buttons or the current selection.
			if (Moga_Input.GetKeyDown(bButtonKeyCode)){	
				goback();
			}
			
			// Once the start delay has passed, A or Select acts on the current selection: 0 loads
			// nextcreen and 1 loads backscreen.
			if (Moga_Input.GetKeyDown(aButtonKeyCode) || Moga_Input.GetKeyDown(SelectKeyCode)){
				if (canpush_buttons)	{	
					audio.Play();
					switch( button_select_moga )
					{
					case 0:
						gonext();
						break;
						
						
					case 1:
						goback();
						break;
						
					}
				}
			}
		}
		


	}


	
	
	////////////buttons touch down
	
	public void onTouchUpInside_BackButton(UIButton sender){
	
		// Plays the sound and runs the 0.14 s swell from 1 to 1.4 with autoreverse; backscreen
		// loads from onComplete, after the animation.
		audio.Play();
		UIAnimation ani = sender.scaleFromTo(0.14f, new Vector3(1f, 1f, 1f), new Vector3(1.4f, 1.4f, 1f), Easing.Sinusoidal.easeOut);
		ani.autoreverse = true;	
		
		ani.onComplete = goback;
		
		
	}

	public void onTouchUpInside_NextButton(UIButton sender){
	
		audio.Play();
		UIAnimation ani = sender.scaleFromTo(0.14f, new Vector3(1f, 1f, 1f), new Vector3(1.4f, 1.4f, 1f), Easing.Sinusoidal.easeOut);
		ani.autoreverse = true;	
		
		ani.onComplete = gonext;
		
		
	}
	
	public void goback(){

		Application.LoadLevel(backscreen);	
		
		
	}
	
	
	public void gonext(){
		// Shows Loading... in cyan on the GUIText of the object named Loading_text before
		// Application.LoadLevel starts the next scene.
		GameObject.Find("Loading_text").guiText.font.material.color=Color.cyan;
		GameObject.Find("Loading_text").guiText.text="Loading...";
	
		Application.LoadLevel(nextcreen);	

	}
	
}
