// UIToolkit (outside code): a small working replacement, written from its callers. Buttons are
// placed from screen fractions with a blank placeholder size (no art) and fire onTouchDown on a
// touch that begins inside them; scale animations run frame by frame on the toolkit's own
// GameObject, so a screen's StopAllCoroutines stops only its own pulses.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIObject
{
	public Vector3 localScale = new Vector3(1f, 1f, 1f);

	public UIAnimation scaleFromTo(float duration, Vector3 start, Vector3 target, Func<float, float> ease)
	{
		var animation = new UIAnimation { sprite = this, duration = duration, start = start, target = target, ease = ease };
		UIToolkit.instance.animations.Add(animation);
		return animation;
	}
}

public class UIAnimation
{
	/// <summary>Runs back to the start after reaching the target, taking the duration again.</summary>
	public bool autoreverse;

	/// <summary>Called once the whole animation, reverse included, has run.</summary>
	public Action onComplete;

	internal UIObject sprite;
	internal float duration, elapsed;
	internal Vector3 start, target;
	internal Func<float, float> ease;

	/// <summary>Advances by one frame; true when the animation has ended.</summary>
	internal bool Step(float deltaTime)
	{
		elapsed += deltaTime;
		float total = autoreverse ? 2f * duration : duration;
		float t = Math.Min(elapsed, total) / duration;
		float e = ease(t > 1f ? 2f - t : t);
		sprite.localScale = new Vector3(start.x + (target.x - start.x) * e, start.y + (target.y - start.y) * e, start.z + (target.z - start.z) * e);
		if (elapsed < total)
		{
			return false;
		}
		onComplete?.Invoke();
		return true;
	}
}

public class UIButton : UIObject
{
	/// <summary>Placeholder size in pixels, as there is no art.</summary>
	public const float width = 100f, height = 50f;

	/// <summary>The point the button is placed at, and the offset from it to the button's bottom-left corner.</summary>
	public Vector2 position, offset;

	public Action<UIButton> onTouchDown;

	/// <summary>On screen, in pixels from the bottom left.</summary>
	public Rect frame => new Rect(position.x + offset.x, position.y + offset.y, width, height);

	public static UIButton create(string filename, string highlightedFilename, int xPos, int yPos)
	{
		var button = new UIButton { position = new Vector2(xPos, yPos) };
		UIToolkit.instance.buttons.Add(button);
		return button;
	}

	public void positionFromBottomLeft(float percentFromBottom, float percentFromLeft)
	{
		position = new Vector2(percentFromLeft * Screen.width, percentFromBottom * Screen.height);
		offset = new Vector2(0f, 0f);
	}

	public void positionFromBottomRight(float percentFromBottom, float percentFromRight)
	{
		position = new Vector2((1f - percentFromRight) * Screen.width, percentFromBottom * Screen.height);
		offset = new Vector2(-width, 0f);
	}

	/// <summary>Centres the button on the point it was placed at.</summary>
	public void centerize()
	{
		offset = new Vector2(-width / 2f, -height / 2f);
	}
}

public static class Easing
{
	public static class Sinusoidal
	{
		public static float easeOut(float t) => (float)Math.Sin(t * Math.PI / 2);
	}
}

/// <summary>The toolkit's own object: it hands touches to the buttons and runs the animations.</summary>
public class UIToolkit : MonoBehaviour
{
	public List<UIButton> buttons = new List<UIButton>();
	public List<UIAnimation> animations = new List<UIAnimation>();

	public static UIToolkit instance => GameObject.Find("UIToolkit")?.GetComponent<UIToolkit>() ?? new GameObject("UIToolkit").AddComponent<UIToolkit>();

	void Update()
	{
		foreach (var touch in Input.touches.Where(t => t.phase == TouchPhase.Began))
		{
			foreach (var button in buttons.Where(b => b.frame.Contains(touch.position)).ToList())
			{
				button.onTouchDown?.Invoke(button);
			}
		}
		animations.RemoveAll(a => a.Step(Time.deltaTime));
	}
}
