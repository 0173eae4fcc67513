using UnityEngine;

/// <summary>
/// Loads the scene named Exit whenever a current touch falls inside this object's GUI texture.
/// </summary>
public class saveexitScript: MonoBehaviour {
	private GUITexture gui;
	
	public void Start(){
 
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	 
	public void Update(){
	for(var i = 0 ; i < Input.touchCount; i ++){
        Touch touch = Input.GetTouch(i);
 
	    if(gui.HitTest(touch.position) == true){
			Application.LoadLevel("Exit");
		}
		}
	}
}
