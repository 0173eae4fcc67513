using UnityEngine;

/// <summary>
/// Opens Tapjoy's virtual goods store whenever a current touch falls inside this object's GUI
/// texture.
/// </summary>
public class storeScript: MonoBehaviour {
	private GUITexture gui;
	
	public void Start(){
 
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	 
	public void Update(){
	for(var i = 0 ; i < Input.touchCount; i ++){
        Touch touch = Input.GetTouch(i);
 
	    if(gui.HitTest(touch.position) == true){
			TapjoyAndroid.showVirtualGoods();
		}
		}
	}
}
