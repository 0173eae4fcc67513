/*
 * Places a no-thanks button and a play button. Each touch plays the click, pulses the button and
 * runs that button's action from the animation's completion callback. The back action picks a
 * loading scene from Stuff.lastlevel.
 */
using UnityEngine;

public class uiButtons_earn : MonoBehaviour
{
	private void Start()
	{
		UIButton button = UIButton.create("button_nothanks.png", "button_nothanks.png", 0, 0);
		button.positionFromBottomRight(0.1f, 0.2f);
		button.centerize();
		button.onTouchDown += onTouchUpInside_BackButton;
		UIButton button2 = UIButton.create("button_play.png", "button_play.png", 0, 0);
		button2.positionFromBottomRight(0.35f, 0.2f);
		button2.centerize();
		button2.onTouchDown += onTouchUpInside_NextButton;
	}

	public void onTouchUpInside_BackButton(UIButton sender)
	{
		audio.Play();
		var ani = sender.scaleFromTo(0.14f, new Vector3(1f, 1f, 1f), new Vector3(1.4f, 1.4f, 1f), Easing.Sinusoidal.easeOut);
		ani.autoreverse = true;
		ani.onComplete = goback;
	}

	public void onTouchUpInside_NextButton(UIButton sender)
	{
		audio.Play();
		var ani = sender.scaleFromTo(0.14f, new Vector3(1f, 1f, 1f), new Vector3(1.4f, 1.4f, 1f), Easing.Sinusoidal.easeOut);
		ani.autoreverse = true;
		ani.onComplete = gonext;
	}

	/// <summary>
	/// level02 through level08 go to LoadLevel, B_level01 through B_level04 to LoadLevel2, and
	/// survival01 through survival03 to LoadSurvival. Any other value, such as level01 or null,
	/// loads no scene.
	/// </summary>
	public void goback()
	{
		if (Stuff.lastlevel == "level02" || Stuff.lastlevel == "level03" || Stuff.lastlevel == "level04" || Stuff.lastlevel == "level05" || Stuff.lastlevel == "level06" || Stuff.lastlevel == "level07" || Stuff.lastlevel == "level08")
		{
			Application.LoadLevel("LoadLevel");
		}
		else if (Stuff.lastlevel == "B_level01" || Stuff.lastlevel == "B_level02" || Stuff.lastlevel == "B_level03" || Stuff.lastlevel == "B_level04")
		{
			Application.LoadLevel("LoadLevel2");
		}
		else if (Stuff.lastlevel == "survival01" || Stuff.lastlevel == "survival02" || Stuff.lastlevel == "survival03")
		{
			Application.LoadLevel("LoadSurvival");
		}
	}

	public void gonext()
	{
	}
}
