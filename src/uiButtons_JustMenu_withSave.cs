/*
 * Shows a main-menu button; pressing it plays a sound and a scale pulse, then gonext saves the
 * weapon, bonus and new-weapon arrays with encryption and loads the Menu scene.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins.Core;
using Holoville.HOTween.Plugins;

public class uiButtons_JustMenu_withSave : MonoBehaviour {

	void Start () {

		UIButton button_next = UIButton.create ("button_mainmenu.png", "button_mainmenu.png", 0, 0);
		button_next.positionFromBottomLeft (0.025f,0.41f);
		button_next.centerize ();
		button_next.onTouchDown += onTouchUpInside_NextButton;
	}
	
	public void onTouchUpInside_NextButton( UIButton sender )
	{
		audio.Play ();
		UIAnimation animation = sender.scaleFromTo( 0.14f, new Vector3(1.0f, 1.0f, 1.0f), new Vector3(1.4f, 1.4f, 1.0f), Easing.Sinusoidal.easeOut ); //set button anime
		animation.autoreverse = true; //set case reached anime to max size n back to normal size
		animation.onComplete = gonext;
	}


	public void gonext() {
		
		// Slot 0 of both arrays is overwritten with the device ID before saving.
		Stuff.weapon_id[0] = Stuff.deviceID;
		Stuff.bonus_items [0] = Stuff.deviceID;
		// Encryption is switched on and keyed before the three save calls, so all three are
		// written encrypted.
		EasySave.encryptionOn = true;
		EasySave.encryptionPassword = Stuff.easysavePasswd;
		EasySave.save (Stuff.weapon_id, "fsj2hkj34", default(EasySave.Mode));
		EasySave.save (Stuff.bonus_items, "gfdgjkl90fd", default(EasySave.Mode));
		EasySave.save (Stuff.new_weapon_id, "nw4rdyrt75r4", default(EasySave.Mode));

		Application.LoadLevel("Menu");      
	}

}
