using UnityEngine;

/// <summary>
/// Loads the scene named in levelString when a touch hits this GUI text.
/// </summary>
public class loadlevel_text: MonoBehaviour {
	private GUIText gui;
	
	public string levelString = "";
	
	private bool pushed = false;
	
	public void Start(){
 
		gui = (GUIText)GetComponent(typeof(GUIText));
	}
	 
	public void Update(){
	for(var i = 0 ; i < Input.touchCount; i ++){
        Touch touch = Input.GetTouch(i);
 
	    if(gui.HitTest(touch.position) == true && !pushed){
			// Set before loading, so later touches on this component never start a second load.
			pushed = true;
			Application.LoadLevel(levelString);
		}
		}
	}
}
