/*
 * Builds a screen with a menu button and a store button that can be picked by touch or by a MOGA
 * controller, loading the Menu or WeaponStore scene. Start looks up the controller manager, copies
 * its player-one key bindings and sets the shared connected and Pro flags in Stuff. Update handles
 * input only while Stuff.MOGA_connected is set. The index button_select_moga chooses which button
 * runs a looping pulse coroutine, and that coroutine is stopped and restarted on each change of
 * selection. canpush and canpush_dpad latch each stick or d-pad push so that one hold moves the
 * selection only once.
 */
using System.Collections;
using UnityEngine;

public class uiButtons_Store_Menu : MonoBehaviour
{
	public KeyCode aButtonKeyCode;

	public KeyCode bButtonKeyCode;

	public KeyCode SelectKeyCode;

	public KeyCode dpad_left;

	public KeyCode dpad_right;

	/// <summary>
	/// Index 0 is the menu button and index 1 the store button, matching the two values
	/// button_select_moga can take.
	/// </summary>
	public UIObject[] buttons = new UIObject[2];

	public GameObject mogaManagerObject;

	public Moga_ControllerManager mogaManagerScript;

	/// <summary>
	/// Cleared by a stick push and set again only once both sticks are back inside the ±0.2 dead
	/// zone.
	/// </summary>
	public bool canpush = true;

	public int button_select_moga = 0;

	public bool canpush_dpad = true;

	/// <summary>
	/// Guards the first pulse start in Update, and later restarts happen only when the selection
	/// changes.
	/// </summary>
	public bool coroutine_started = false;

	private void Start()
	{
		canpush = true;
		canpush_dpad = true;
		// If no object has this name, the inspector key codes stay in use and the Stuff flags are
		// not touched here.
		mogaManagerObject = GameObject.Find("MogaControllerManager");
		if (mogaManagerObject != null)
		{
			mogaManagerScript = mogaManagerObject.GetComponent<Moga_ControllerManager>();
			if (mogaManagerScript != null)
			{
				Moga_Input.RegisterMogaController();
				aButtonKeyCode = mogaManagerScript.p1ButtonA;
				bButtonKeyCode = mogaManagerScript.p1ButtonB;
				SelectKeyCode = mogaManagerScript.p1ButtonSelect;
				dpad_left = mogaManagerScript.p1ButtonDPadLeft;
				dpad_right = mogaManagerScript.p1ButtonDPadRight;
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
		UIButton button = UIButton.create("button_mainmenu.png", "button_mainmenu.png", 0, 0);
		button.positionFromBottomRight(0.025f, 0.03f);
		button.centerize();
		button.onTouchDown += onTouchUpInside_NextButton;
		buttons[0] = button;
		// Once bonus_items[3] is "bought", buttons[1] stays null: every loop over buttons skips
		// it and the selection stays on index 0.
		if (Stuff.bonus_items[3] != "bought")
		{
			UIButton button2 = UIButton.create("button_store.png", "button_store.png", 0, 0);
			button2.positionFromBottomRight(0.025f, 0.3f);
			button2.centerize();
			button2.onTouchDown += onTouchUpInside_StoreButton;
			buttons[1] = button2;
		}
		// Wider screens draw buttons at 1.6 times size, which matches the larger pulse range used
		// in animateButton.
		if (Screen.width > 1600)
		{
			for (int i = 0; i < buttons.Length; i++)
			{
				if (buttons[i] != null)
				{
					buttons[i].localScale = new Vector3(1.6f, 1.6f, 1f);
				}
			}
		}
	}

	/// <summary>
	/// Runs until StopAllCoroutines. Each pass starts a 0.2 s autoreversing scale-up and then waits
	/// 0.4 s before the next pulse.
	/// </summary>
	private IEnumerator animateButton(UIObject sprite)
	{
		while (true)
		{
			if (Screen.width > 1600)
			{
				var ani = sprite.scaleFromTo(0.2f, new Vector3(1.6f, 1.6f, 1f), new Vector3(2f, 2f, 1f), Easing.Sinusoidal.easeOut);
				ani.autoreverse = true;
			}
			else
			{
				var ani = sprite.scaleFromTo(0.2f, new Vector3(1f, 1f, 1f), new Vector3(1.25f, 1.25f, 1f), Easing.Sinusoidal.easeOut);
				ani.autoreverse = true;
			}
			yield return new WaitForSeconds(0.4f);
		}
	}

	private void Update()
	{
		if (Stuff.MOGA_connected)
		{
			// On wide screens every unselected button is set back to its base scale, so a pulse
			// stopped partway does not leave it enlarged.
			if (Screen.width > 1600)
			{
				for (int i = 0; i < buttons.Length; i++)
				{
					if (i != button_select_moga && buttons[i] != null)
					{
						buttons[i].localScale = new Vector3(1.6f, 1.6f, 1.6f);
					}
				}
			}
			if (!coroutine_started)
			{
				coroutine_started = true;
				StartCoroutine(animateButton(buttons[button_select_moga]));
			}
			if (Stuff.is_MOGA_Pro)
			{
				// A stick pushed right moves from the store button (1) to the menu button (0). For
				// example, an axis of 0.5 with canpush true selects 0 and clears canpush.
				if ((Moga_Input.GetAxis("Horizontal") > 0.2 || Moga_Input.GetAxis("LookHorizontal") > 0.2) && canpush)
				{
					canpush = false;
					if (button_select_moga == 1)
					{
						button_select_moga = 0;
						audio.Play();
						StopAllCoroutines();
						StartCoroutine(animateButton(buttons[button_select_moga]));
					}
				}
				else if ((Moga_Input.GetAxis("Horizontal") < -0.2 || Moga_Input.GetAxis("LookHorizontal") < -0.2) && canpush)
				{
					// Moving left to index 1 needs the store button to exist, so the selection
					// stays on 0 when buttons[1] is null.
					canpush = false;
					if (button_select_moga == 0 && buttons[1] != null)
					{
						button_select_moga = 1;
						audio.Play();
						StopAllCoroutines();
						StartCoroutine(animateButton(buttons[button_select_moga]));
					}
				}
				else if (Moga_Input.GetAxis("Horizontal") < 0.2 && Moga_Input.GetAxis("Horizontal") > -0.2 && Moga_Input.GetAxis("LookHorizontal") < 0.2 && Moga_Input.GetAxis("LookHorizontal") > -0.2)
				{
					canpush = true;
				}
			}
			// The d-pad uses the same left and right mapping with its own latch, and it is read
			// for any connected controller, not only Pro ones.
			if (Moga_Input.GetKey(dpad_right) && canpush_dpad)
			{
				canpush_dpad = false;
				if (button_select_moga == 1)
				{
					button_select_moga = 0;
					audio.Play();
					StopAllCoroutines();
					StartCoroutine(animateButton(buttons[button_select_moga]));
				}
			}
			else if (Moga_Input.GetKey(dpad_left) && canpush_dpad)
			{
				canpush_dpad = false;
				if (button_select_moga == 0 && buttons[1] != null)
				{
					button_select_moga = 1;
					audio.Play();
					StopAllCoroutines();
					StartCoroutine(animateButton(buttons[button_select_moga]));
				}
			}
			else if (!Moga_Input.GetKey(dpad_left) && !Moga_Input.GetKey(dpad_right))
			{
				canpush_dpad = true;
			}
			// B goes to the Menu scene whatever button is selected.
			if (Moga_Input.GetKeyDown(bButtonKeyCode))
			{
				gonext();
			}
			// A or Select activates the selected button directly, without the touch pulse.
			if (Moga_Input.GetKeyDown(aButtonKeyCode) || Moga_Input.GetKeyDown(SelectKeyCode))
			{
				audio.Play();
				switch (button_select_moga)
				{
				case 0:
					gonext();
					break;
				case 1:
					Store();
					break;
				}
			}
		}
	}

	/// <summary>
	/// Pulses the touched button to 1.4 times over 0.14 s and loads Menu from onComplete, so the
	/// scene changes after the animation finishes.
	/// </summary>
	public void onTouchUpInside_NextButton(UIButton sender)
	{
		audio.Play();
		var ani = sender.scaleFromTo(0.14f, new Vector3(1f, 1f, 1f), new Vector3(1.4f, 1.4f, 1f), Easing.Sinusoidal.easeOut);
		ani.autoreverse = true;
		ani.onComplete = gonext;
	}

	/// <summary>
	/// Same pattern as the menu button, but it loads WeaponStore once a 0.15 s pulse completes.
	/// </summary>
	public void onTouchUpInside_StoreButton(UIButton sender)
	{
		audio.Play();
		var ani = sender.scaleFromTo(0.15f, new Vector3(1f, 1f, 1f), new Vector3(1.4f, 1.4f, 1f), Easing.Sinusoidal.easeOut);
		ani.autoreverse = true;
		ani.onComplete = Store;
	}

	public void gonext()
	{
		Application.LoadLevel("Menu");
	}

	public void Store()
	{
		Application.LoadLevel("WeaponStore");
	}
}
