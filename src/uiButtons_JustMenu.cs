/*
 * Places one main-menu button at the bottom-right corner; touching it plays a sound, pulses the
 * button and then loads the Menu scene.
 */
using UnityEngine;

public class uiButtons_JustMenu : MonoBehaviour {


	
	// Use this for initialization
	void Start () {
		
		
		UIButton button_next = UIButton.create("button_mainmenu.png", "button_mainmenu.png", 0, 0);
		button_next.positionFromBottomRight(0f, 0f);
		button_next.centerize();
		button_next.onTouchDown += onTouchUpInside_NextButton;
		
	}
	
	
	
	
	
	
	////////////buttons touch down
	

	
	
	public void onTouchUpInside_NextButton(UIButton sender){
	
		audio.Play();
		UIAnimation ani = sender.scaleFromTo(0.14f, new Vector3(1f, 1f, 1f), new Vector3(1.4f, 1.4f, 1f), Easing.Sinusoidal.easeOut);
		ani.autoreverse = true;	
		
		// The scene load runs from onComplete, so it waits for the pulse animation to finish.
		ani.onComplete = gonext;
		
		
	}
	
	
	public void gonext(){
		
		Application.LoadLevel("Menu");	
		
	}
	
}
