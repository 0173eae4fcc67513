/*
 * On touch, replays the scene stored in Stuff.lastlevel.
 */
using UnityEngine;

public class tryagainScript: MonoBehaviour {
	private GUITexture gui;
	
	public void Start(){
 
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	 
	public void Update(){
	for(var i = 0 ; i < Input.touchCount; i ++){
        Touch touch = Input.GetTouch(i);
 
	    if(gui.HitTest(touch.position) == true){
			// Counters reset before loading so the replayed level starts at zero deaths and kills.
			Stuff.level_deaths = 0;
			Stuff.level_kills = 0;
			Application.LoadLevel(Stuff.lastlevel);
		}
		}
	}
}
