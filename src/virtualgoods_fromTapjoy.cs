using UnityEngine;

/// <summary>
/// Requests the player's purchased items from Tapjoy on each touch, the same call TapjoyUIManager
/// makes on Awake.
/// </summary>
public class virtualgoods_fromTapjoy: MonoBehaviour {
	private GUITexture gui;
	
	public void Start(){
 
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	 
	public void Update(){
	for(var i = 0 ; i < Input.touchCount; i ++){
        Touch touch = Input.GetTouch(i);
 
	    if(gui.HitTest(touch.position) == true){
			TapjoyAndroid.getPurchasedItems();
		}
		}
	}
}
