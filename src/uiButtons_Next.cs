/*
 * Shows one next button that loads the scene named in nextcreen, by touch or from a MOGA pad.
 * Start reads the pad's key map, sets the Stuff connection flags and builds the button into
 * buttons[0]. Update acts only while a pad is connected: it starts one pulse loop on that button
 * and sends A, Select or B to gonext.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins.Core;
using Holoville.HOTween.Plugins;

public class uiButtons_Next : MonoBehaviour {

	public KeyCode aButtonKeyCode;
	public KeyCode bButtonKeyCode;
	public KeyCode SelectKeyCode;
	public KeyCode dpad_left;
	public KeyCode dpad_right;
	public GameObject mogaManagerObject;
	public Moga_ControllerManager mogaManagerScript;


	public int button_select_moga;
	public bool coroutine_started;
	/// <summary>
	/// Holds the on-screen buttons; Start fills its only slot, which Update and the scale loops
	/// then index.
	/// </summary>
	public UIObject[] buttons = new UIObject[1]; // create array
	/// <summary>
	/// Passed as is to Application.LoadLevel, so each instance needs a real scene name set.
	/// </summary>
	public string nextcreen = "nothing set";

	public bool canpush;
	public bool canpush_dpad;
	public bool canpush_buttons;

	void Start () {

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

		
		UIButton button_next = UIButton.create ("button_next.png", "button_next.png", 0, 0);
		button_next.positionFromBottomRight (0.025f, 0.03f);
		button_next.centerize ();
		button_next.onTouchDown += onTouchUpInside_NextButton;
		buttons[0] = button_next;

		// Wide screens raise every button to a 1.6 base scale, matching the range animateButton
		// pulses over.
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
					// Only unselected buttons are forced back to 1.6 scale; with
					// button_select_moga at its default 0 and one button, the loop skips
					// buttons[0] and leaves it to the pulse.
					if (i != button_select_moga) {
						buttons[i].localScale = new Vector3(1.6f,1.6f,1.6f);
					}
				}
			}


			// Start runs before the first Update, so buttons[0] already exists here; the flag
			// limits the loop to one start.
			if (!coroutine_started) {
				coroutine_started = true;
				StartCoroutine(animateButton(buttons[0]));
			}

			if (Moga_Input.GetKeyDown(bButtonKeyCode)) { //B for back
				gonext();
			}

			// A and Select play the click sound, while B goes on silently.
			if (Moga_Input.GetKeyDown(aButtonKeyCode) || Moga_Input.GetKeyDown(SelectKeyCode)) { //A for enter
				audio.Play();
				gonext();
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
		Application.LoadLevel(nextcreen);      
	}
	
}
