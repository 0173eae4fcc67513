/*
 * Drives a menu screen that a MOGA pad can navigate as well as touch. Awake finds three mission
 * labels and reads the pad's key map, and Start builds the main-menu button. Each frame, Update
 * moves a four-way selection index, recolors the labels to match it and loads a scene on confirm.
 * The index button_count is the shared state: 0 to 2 pick a label and a loader scene, and 3 picks
 * the touch button, whose pulse coroutine runs only while 3 is selected. Pad input is read only
 * while Stuff.MOGA_connected is true; the touch handler has no such check.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins.Core;
using Holoville.HOTween.Plugins;

public class uiButtons_JustMenu_playmode : MonoBehaviour {

	public KeyCode aButtonKeyCode;
	public KeyCode bButtonKeyCode;
	public KeyCode SelectKeyCode;
	public KeyCode dpad_up;
	public KeyCode dpad_down;
	public KeyCode dpad_left;
	public KeyCode dpad_right;
	public GameObject mogaManagerObject;
	public Moga_ControllerManager mogaManagerScript;

	/// <summary>
	/// Seconds of lockout after a stick move; counted down only while canpush is false, then
	/// refilled from button_repeat_time_max.
	/// </summary>
	public float button_repeat_time = 0.5f;
	public float button_repeat_time_max = 0.5f;
	public bool canpush = true;
	/// <summary>
	/// Same lockout for the d-pad, kept apart so stick and d-pad throttle independently.
	/// </summary>
	public float dpad_repeat_time = 0.5f;
	public float dpad_repeat_time_max = 0.5f;
	public bool canpush_dpad = true;

	public UIObject button;
	public bool coroutine_started; 

	/// <summary>
	/// Current selection, kept in 0 to 3 by wrapping: 0, 1 and 2 map to text_story, text_mega and
	/// text_survival, and 3 to the main-menu button.
	/// </summary>
	public int button_count;
	public GUIText text_story;
	public GUIText text_mega;
	public GUIText text_survival;


	void Awake() {
		// GameObject.Find returns null when no object has the name, so these three objects must
		// exist in the scene or Awake throws.
		text_story = GameObject.Find ("Text_mission1").guiText;
		text_mega = GameObject.Find ("Text_mission2").guiText;
		text_survival = GameObject.Find ("Text_survival").guiText;
		canpush = true;
		canpush_dpad = true;

		mogaManagerObject = GameObject.Find("MogaControllerManager");
		// Without the manager the key codes keep their inspector values and the Stuff flags stay
		// as they were; this code only ever sets them true.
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
				dpad_up = mogaManagerScript.p1ButtonDPadUp;
				dpad_down = mogaManagerScript.p1ButtonDPadDown;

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
	}

	void Start () {
		
		UIButton button_next = UIButton.create ("button_mainmenu.png", "button_mainmenu.png", 0, 0);
		button_next.positionFromBottomLeft (0.025f, 0.42f);
		button_next.centerize ();
		button_next.onTouchDown += onTouchUpInside_NextButton;
		button = button_next;

		// Wide screens get a 1.6 base scale, the same base animateButton pulses from, so the
		// button does not jump when the pulse starts.
		if (Screen.width > 1600) {
			button.localScale = new Vector3(1.6f,1.6f,1);
		}

	}

	
	IEnumerator animateButton(UIObject sprite) {
		while( true )
		{

			if (Screen.width > 1600) {
				UIAnimation ani = sprite.scaleFromTo (0.2f, new Vector3 (1.6f, 1.6f, 1), new Vector3 (2, 2, 1), Easing.Sinusoidal.easeOut);
				ani.autoreverse = true;
			} else {
				UIAnimation ani = sprite.scaleFromTo (0.2f, new Vector3 (1, 1, 1), new Vector3 (1.25f, 1.25f, 1), Easing.Sinusoidal.easeOut);
				ani.autoreverse = true;
			}

			// Waiting 0.4 s, twice the 0.2 s scale time, lets each pulse grow and reverse before
			// the next one starts.
			yield return new WaitForSeconds( 0.4f );
		}
	}

	void Update()
	{
		if (Stuff.MOGA_connected) {


			// Example at 60 fps: 0.5 s drains in about 30 frames, so a held stick moves the
			// selection roughly twice a second.
			if (!canpush) {
				button_repeat_time -= Time.deltaTime;
			}
			if (!canpush_dpad) {
				dpad_repeat_time -= Time.deltaTime;
			}

			if (button_repeat_time <= 0) {
				canpush = true;
				button_repeat_time = button_repeat_time_max;
			}
			if (dpad_repeat_time <= 0) {
				canpush_dpad = true;
				dpad_repeat_time = dpad_repeat_time_max;
			}


			if (Stuff.is_MOGA_Pro) {
				// Stick axes are read only on a MOGA Pro, and the 0.1 dead zone ignores small
				// drift; stick down lowers the index and stick up raises it, wrapping 0 to 3 and 3
				// to 0.
				if ((Moga_Input.GetAxis("Vertical") < -0.1)||(Moga_Input.GetAxis("LookVertical") < -0.1)) {
					//down
					if (canpush) {
						canpush = false;
						button_count--;
						if (button_count < 0) {
							button_count = 3;
						}
					}
				} else if ((Moga_Input.GetAxis("Vertical") > 0.1)||(Moga_Input.GetAxis("LookVertical") > 0.1)) {
					//up
					if (canpush) {
						canpush = false;
						button_count++;
						if (button_count >= 4) {
							button_count = 0;
						}
					}
				}
			}

			// The d-pad steps the other way: down raises the index and up lowers it, with the same
			// wrap at 0 and 3.
			if (Moga_Input.GetKey(dpad_down) && canpush_dpad) {
				canpush_dpad = false;
				button_count++;
				if (button_count >= 4) {
					button_count = 0;
				}
			}
			else if (Moga_Input.GetKey(dpad_up) && canpush_dpad) {
				canpush_dpad = false;
				button_count--;
				if (button_count < 0) {
					button_count = 3;
				}
			}

			// GetKeyDown fires once per press, so confirm needs no lockout; index 3 returns to the
			// menu just as B does.
			if (Moga_Input.GetKeyDown (aButtonKeyCode) || Moga_Input.GetKeyDown (SelectKeyCode)) {
			
				switch (button_count) 
				{
				case 0:
					Application.LoadLevel("LoadLevel");      
					break;
				case 1:
					Application.LoadLevel("LoadLevel2");      
					break;
				case 2:
					Application.LoadLevel("LoadSurvival");      
					break;
				case 3:
					gonext();    
					break;
				}
			}
			if (Moga_Input.GetKeyDown (bButtonKeyCode)) {
				// Stops the pulse loop before the scene changes.
				StopAllCoroutines();
				gonext();    
			}

			// The selected label turns yellow and the rest gray; at index 3 all three are gray
			// because the button is selected instead.
			switch (button_count) 
			{
			case 0:
				text_story.material.color = Color.yellow;
				text_mega.material.color = Color.gray;
				text_survival.material.color = Color.gray;
				break;
			case 1:
				text_story.material.color = Color.gray;
				text_mega.material.color = Color.yellow;
				text_survival.material.color = Color.gray;
				break;
			case 2:
				text_story.material.color = Color.gray;
				text_mega.material.color = Color.gray;
				text_survival.material.color = Color.yellow;
				break;
			case 3:
				text_story.material.color = Color.gray;
				text_mega.material.color = Color.gray;
				text_survival.material.color = Color.gray;
				break;
			
			}

			// coroutine_started keeps a single pulse loop alive: it is started on entering 3 and
			// stopped on leaving it, so further frames at 3 start nothing new.
			if (button_count == 3 && !coroutine_started) {
				coroutine_started = true;
				StartCoroutine(animateButton(button));
			} else if (button_count != 3 && coroutine_started) {
				coroutine_started = false;
				StopAllCoroutines();
			}



		}
	}



	public void onTouchUpInside_NextButton( UIButton sender )
	{
		audio.Play ();
		UIAnimation animation = sender.scaleFromTo( 0.14f, new Vector3(1.0f, 1.0f, 1.0f), new Vector3(1.4f, 1.4f, 1.0f), Easing.Sinusoidal.easeOut ); //set button anime
		animation.autoreverse = true; //set case reached anime to max size n back to normal size

		// The scene change waits for the press animation to finish.
		animation.onComplete = gonext;
	}


	public void gonext() {
		Application.LoadLevel("Menu");      
	}

}
