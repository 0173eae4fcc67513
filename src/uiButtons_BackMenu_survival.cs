/*
 * Puts a back button at the bottom left and a main-menu button at the bottom right; touching
 * either plays a sound, pulses the button, then loads backscreen or nextcreen. Start finds the
 * gamepad manager, copies its player-one key mappings, sets the shared Stuff connection flags, and
 * then builds the two buttons into buttons. While a gamepad is connected, Update reads
 * Stuff.loadlevels_MOGA_select, which this class only reads. For 3 it keeps a looping pulse on
 * buttons[0], for 4 on buttons[1], and for any other value it stops the pulse.
 */
using UnityEngine;
using System.Collections;

public class uiButtons_BackMenu_survival : MonoBehaviour {


	
	public KeyCode aButtonKeyCode;
	public KeyCode bButtonKeyCode;
	public KeyCode SelectKeyCode;
	public KeyCode dpad_left;
	public KeyCode dpad_right;

	public GameObject mogaManagerObject;
	public Moga_ControllerManager mogaManagerScript;


	
	public UIObject[] buttons = new UIObject[2];

	public bool canpush = true;
	public bool canpush_dpad = true;

	public int button_select_moga;




	/// <summary>
	/// Scene names that goback and gonext pass to Application.LoadLevel.
	/// </summary>
	public string backscreen = "nothing set";
	public string nextcreen = "nothing set";
	
	// Use this for initialization
	void Start () {
		
		canpush = true;
		canpush_dpad = true;

		mogaManagerObject = GameObject.Find("MogaControllerManager"); //will find a GameObject with the name "MogaControllerManager"
		if (mogaManagerObject != null)	//if this GameObject is found
		{
			
			//The Moga Controller Manager has been found now, so assign the script to the new variable.
			mogaManagerScript = (Moga_ControllerManager) mogaManagerObject.GetComponent ("Moga_ControllerManager");
			
			if (mogaManagerScript != null)	//if this component is found
			{
				
				Moga_Input.RegisterMogaController();
				
				// These are copied from the manager's player-one mappings, so they keep their
				// previous values when the manager or its component is missing.
				aButtonKeyCode=mogaManagerScript.p1ButtonA;
				bButtonKeyCode=mogaManagerScript.p1ButtonB;
				SelectKeyCode=mogaManagerScript.p1ButtonSelect;
				dpad_left=mogaManagerScript.p1ButtonDPadLeft;
				dpad_right=mogaManagerScript.p1ButtonDPadRight;	
				
								
				// These lines only ever set the shared flags to true and nothing in this class
				// clears them, so Update keeps reacting to the gamepad once one has been seen
				// connected.
				if (mogaManagerScript.isControllerConnected ()){
					Stuff.MOGA_connected=true;
				}
				if (mogaManagerScript.isControllerMogaPro()){
					Stuff.is_MOGA_Pro=true;
				}
				
			}
		}
		
		
		UIButton button_back = UIButton.create("button_back.png", "button_back.png", 0, 0);
		button_back.positionFromBottomLeft(0.01f, 0.03f);
		button_back.centerize();
		button_back.onTouchDown += onTouchUpInside_BackButton;
		// Slot 0 holds back and slot 1 holds main menu, and Update's select values 3 and 4 pick
		// these slots.
		buttons[0]=button_back;
		
		UIButton button_next = UIButton.create("button_mainmenu.png", "button_mainmenu.png", 0, 0);
		button_next.positionFromBottomRight(0.01f, 0.03f);
		button_next.centerize();
		button_next.onTouchDown += onTouchUpInside_NextButton;
		buttons[1]=button_next;
		
		
		// Screens wider than 1600 pixels get a base scale of 1.6, so a 1920-wide screen enlarges
		// both buttons; animateButton and Update assume the same 1.6 base on such screens.
		if (Screen.width>1600){
			for (int x=0;x< buttons.Length; x++){
				buttons[x].localScale=new Vector3(  1.6f, 1.6f, 1f);
				
			}
		}
		

	
	}
	
	
	
	
	

	
	/// <summary>
	/// Loops until StopAllCoroutines is called. Each pass starts a 0.2 s eased scale-up with
	/// autoreverse and then waits 0.4 s. Wide screens pulse from the 1.6 base up to 2, other
	/// screens from 1 up to 1.25, both a 25% swell.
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

	
	
	/// <summary>
	/// These latches let Update start a pulse only on the frame the selection becomes 3 or 4, not
	/// every frame; setting one clears the other so a switch restarts the pulse.
	/// </summary>
	public bool coroutine_started_8;
	public bool coroutine_started_9;




	// Update is called once per frame
	void Update () {
		
		
		if (Stuff.MOGA_connected)
		{		
			
			// On wide screens the button that is not being pulsed is forced back to its 1.6 base
			// every frame, so one left enlarged when its pulse was stopped returns to size.
			if (Screen.width>1600){
				if(Stuff.loadlevels_MOGA_select==3){
					buttons[1].localScale=new Vector3(  1.6f, 1.6f, 1.6f);
				}else if(Stuff.loadlevels_MOGA_select==4){
					buttons[0].localScale=new Vector3(  1.6f, 1.6f, 1.6f);
				}else{
					buttons[0].localScale=new Vector3(  1.6f, 1.6f, 1.6f);
					buttons[1].localScale=new Vector3(  1.6f, 1.6f, 1.6f);
					
				}
			}
			
			
	
			if (Stuff.loadlevels_MOGA_select==3){
				
				if (!coroutine_started_8){
					coroutine_started_8=true;
					coroutine_started_9=false;
					// Stopping first ends the other button's pulse, so at most one pulse loop runs
					// at a time.
					StopAllCoroutines();
					StartCoroutine(animateButton(buttons[0]));
					
					}
				
			}
			
			
			if (Stuff.loadlevels_MOGA_select == 4)
			{
				if (!coroutine_started_9){
					coroutine_started_8=false;
					coroutine_started_9=true;
					StopAllCoroutines();
					StartCoroutine(animateButton(buttons[1]));
			
					}
				}

				
				
				// Any value other than 3 or 4 stops the running pulse and clears its latch, so a
				// later 3 or 4 starts a fresh one.
				if (Stuff.loadlevels_MOGA_select!=3 && Stuff.loadlevels_MOGA_select!=4 && coroutine_started_8){
					
					coroutine_started_8=false;
					StopAllCoroutines();
					
				}	
				
				if (Stuff.loadlevels_MOGA_select!=3 && Stuff.loadlevels_MOGA_select!=4 && coroutine_started_9){
					
					coroutine_started_9=false;
					StopAllCoroutines();
					
				}	
	  }

	}
	
	
	
	////////////buttons touch down
	
	public void onTouchUpInside_BackButton(UIButton sender){
	
		// Plays the attached AudioSource and swells the touched button from 1 to 1.4 over 0.14 s
		// with autoreverse. backscreen loads only from onComplete, so the scene change waits for
		// the animation.
		audio.Play();
		UIAnimation ani = sender.scaleFromTo(0.14f, new Vector3(1f, 1f, 1f), new Vector3(1.4f, 1.4f, 1f), Easing.Sinusoidal.easeOut);
		ani.autoreverse = true;	
		
		ani.onComplete = goback;
		
		
	}
	
	
	/// <summary>
	/// Works like the back handler but loads nextcreen when the animation completes.
	/// </summary>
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
		
		Application.LoadLevel(nextcreen);	
		
	}
	
}
