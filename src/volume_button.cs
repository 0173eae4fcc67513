/*
 * Toggles the shared Stuff.volume_on flag when a touch hits this GUI texture, and shows the mute
 * or on texture to match.
 */
using UnityEngine;

public class volume_button : MonoBehaviour
{
	private GUITexture gui;

	public Texture2D mute_texture;

	public Texture2D on_texture;

	public float recover_time;

	private float recover_time_count;

	public void Start()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		if (Stuff.volume_on)
		{
			guiTexture.texture = on_texture;
		}
		else if (!Stuff.volume_on)
		{
			guiTexture.texture = mute_texture;
		}
	}

	public void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (gui.HitTest(touch.position))
			{
				// recover_time_count works as a cooldown: after a toggle it must count down to
				// zero before the next one, so a held touch does not flip the sound every frame.
				// For example, with recover_time 0.5, toggles are blocked for 0.5 s.
				if (Stuff.volume_on && recover_time_count == 0f)
				{
					guiTexture.texture = mute_texture;
					Stuff.volume_on = false;
					recover_time_count = recover_time;
				}
				else if (!Stuff.volume_on && recover_time_count == 0f)
				{
					guiTexture.texture = on_texture;
					Stuff.volume_on = true;
					recover_time_count = recover_time;
				}
			}
		}
		// The clamp at zero is what lets the exact == 0f checks above match again.
		recover_time_count = Mathf.Max(0f, recover_time_count - Time.deltaTime);
	}
}
