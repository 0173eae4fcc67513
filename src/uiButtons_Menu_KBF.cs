using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins.Core;
using Holoville.HOTween.Plugins;

/// <summary>
/// Screen with a main-menu button at bottom left and a promotional-site button at bottom right.
/// </summary>
public class uiButtons_Menu_KBF : MonoBehaviour {


	void Start () {
		
		UIButton button_next = UIButton.create ("button_mainmenu.png", "button_mainmenu.png", 0, 0);
		button_next.positionFromBottomLeft (0, 0);
		button_next.centerize ();
		button_next.onTouchDown += onTouchUpInside_NextButton;

		UIButton kbfbutton_next = UIButton.create ("button_kbf.png", "button_kbf.png", 0, 0);
		kbfbutton_next.positionFromBottomRight (0, 0);
		kbfbutton_next.centerize ();
		kbfbutton_next.onTouchDown += onTouchUpInside_kbfButton;
	}
	
	public void onTouchUpInside_NextButton( UIButton sender )
	{
		audio.Play ();
		UIAnimation animation = sender.scaleFromTo( 0.14f, new Vector3(1.0f, 1.0f, 1.0f), new Vector3(1.4f, 1.4f, 1.0f), Easing.Sinusoidal.easeOut ); //set button anime
		animation.autoreverse = true; //set case reached anime to max size n back to normal size
		animation.onComplete = gonext;
	}
	
	public void onTouchUpInside_kbfButton( UIButton sender )
	{
		audio.Play ();
		UIAnimation animation = sender.scaleFromTo( 0.14f, new Vector3(1.0f, 1.0f, 1.0f), new Vector3(1.4f, 1.4f, 1.0f), Easing.Sinusoidal.easeOut ); //set button anime
		animation.autoreverse = true; //set case reached anime to max size n back to normal size
		animation.onComplete = gokbf;
	}

	public void gonext() {
		Application.LoadLevel("Menu");      
	}
	/// <summary>
	/// Opens the site outside the game; this scene stays loaded.
	/// </summary>
	public void gokbf() {
		Application.OpenURL("http://film-site.example/");      
	}

}
