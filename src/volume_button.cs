using UnityEngine;

/// <summary>
/// Sound toggle that swaps its texture to match Stuff.volume_on.
/// </summary>
public class volume_button : MonoBehaviour
{
	private GUITexture gui;

	public Texture2D mute_texture;

	public Texture2D on_texture;

	public float recover_time;

	private float recover_time_count;

	public void Start()
	{
		this.gui = (GUITexture)base.GetComponent(typeof(GUITexture));
		if (Stuff.volume_on)
		{
			base.guiTexture.texture = this.on_texture;
		}
		else if (!Stuff.volume_on)
		{
			base.guiTexture.texture = this.mute_texture;
		}
	}

	public void Update()
	{
		int touchCount = Input.touchCount;
		for (int i = 0; i < touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (this.gui.HitTest(touch.position))
			{
				// recover_time_count blocks further toggles while a finger is held. Without it,
				// each frame would flip the sound again.
				if (Stuff.volume_on && this.recover_time_count == 0f)
				{
					base.guiTexture.texture = this.mute_texture;
					Stuff.volume_on = false;
					this.recover_time_count = this.recover_time;
				}
				else if (!Stuff.volume_on && this.recover_time_count == 0f)
				{
					base.guiTexture.texture = this.on_texture;
					Stuff.volume_on = true;
					this.recover_time_count = this.recover_time;
				}
			}
		}
		// Clamped at zero so that the == 0f checks above become true again.
		this.recover_time_count = Mathf.Max(0f, this.recover_time_count - Time.deltaTime);
	}
}
