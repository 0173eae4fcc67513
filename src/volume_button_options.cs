using UnityEngine;

public class volume_button_options : MonoBehaviour
{
	private GUITexture gui;

	public void Start()
	{
		this.gui = (GUITexture)base.GetComponent(typeof(GUITexture));
	}

	public void Update()
	{
		int touchCount = Input.touchCount;
		for (int i = 0; i < touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (this.gui.HitTest(touch.position))
			{
				// Any touch phase on the texture triggers this, and the flag is cleared before
				// loading.
				Stuff.exit = false;
				Application.LoadLevel("Options");
			}
		}
	}
}
