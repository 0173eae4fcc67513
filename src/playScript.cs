using UnityEngine;

/// <summary>
/// Loads the scene named LoadLevel when any touch falls inside this GUI texture, polling touches
/// every frame.
/// </summary>
public class playScript: MonoBehaviour {
	private GUITexture gui;
	
	public void Start(){
 
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	 
	public void Update(){
	for(var i = 0 ; i < Input.touchCount; i ++){
        Touch touch = Input.GetTouch(i);
 
	    if(gui.HitTest(touch.position) == true){
			Application.LoadLevel("LoadLevel");
		}
		}
	}
}
