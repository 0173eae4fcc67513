/*
 * Waits for Stuff.level_B[0] to equal 800, then shows a next button once. Pressing it plays a
 * sound and a pulse, then loads the loader scene that matches Stuff.lastlevel.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins.Core;
using Holoville.HOTween.Plugins;

public class uiButtons_Next_earn : MonoBehaviour {


	/// <summary>
	/// Set when the button is built, so Update, which keeps polling every frame, creates it only
	/// once.
	/// </summary>
	public bool button_made;

	void Update()
	{
		if (Stuff.level_B [0] == 800 && !button_made) {
			button_made = true;

			UIButton button_next = UIButton.create ("button_next.png", "button_next.png", 0, 0);
			button_next.positionFromBottomRight (0, 0);
			button_next.centerize ();
			button_next.onTouchDown += onTouchUpInside_NextButton;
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
		
		// Normal levels match from level02 to level08; "level01", like any value not listed, loads
		// no scene.
		if (Stuff.lastlevel == "level02" ||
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
