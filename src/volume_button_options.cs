/*
 * Any touch on this GUI texture clears Stuff.exit and loads the Options scene, checked every frame
 * with no cooldown.
 */
using UnityEngine;

public class volume_button_options : MonoBehaviour
{
	private GUITexture gui;

	public void Start()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}

	public void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (gui.HitTest(touch.position))
			{
				Stuff.exit = false;
				Application.LoadLevel("Options");
			}
		}
	}
}
