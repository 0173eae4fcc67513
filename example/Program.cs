// The start: does the host's part for the weapon screen. It builds the screen in code
// from the real scripts, touches each button in turn, and prints gui_text after each frame that
// changed it, between the stand-ins' own lines.
using UnityEngine;

var label = new GameObject("gui_text").AddComponent<GUIText>();
Rect[] buttons = { Place<button1Script>(0), Place<button2Script>(1), Place<saveScript>(2), Place<loadScript>(3) };
string shown = label.text;

foreach (var rect in buttons)
{
	Input.touches = new[] { new Touch { position = new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2), phase = TouchPhase.Began } };
	Frame();
	Input.touches = new Touch[0];
	Frame();
}

void Frame()
{
	Engine.Frame();
	if (label.text != shown)
	{
		System.Console.WriteLine("gui_text: " + (shown = label.text));
	}
}

static Rect Place<T>(int slot) where T : MonoBehaviour, new()
{
	var button = new GameObject(typeof(T).Name);
	button.AddComponent<GUITexture>().pixelInset = new Rect(20 + slot * 150, 20, 120, 60);
	button.AddComponent<T>();
	return button.guiTexture.pixelInset;
}
