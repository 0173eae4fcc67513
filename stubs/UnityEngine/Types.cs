// Unity engine: a plain stand-in of the value types, input, screen, assets, GUI elements and
// application calls that the scripts use. The host sets input, screen size and reachability;
// scene loads, quits, URLs and saved prefs are recorded through Engine.Effect, as no scene is loaded.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public record struct Vector2(float x, float y);

	public record struct Vector3(float x, float y, float z);

	public record struct Rect(float x, float y, float width, float height)
	{
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public record struct Color(float r, float g, float b, float a)
	{
		public static Color white => new Color(1f, 1f, 1f, 1f);
		public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1f);
		public static Color yellow => new Color(1f, 0.92f, 0.016f, 1f);
		public static Color cyan => new Color(0f, 1f, 1f, 1f);
	}

	public record struct Color32(byte r, byte g, byte b, byte a)
	{
		public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	}

	public static class Mathf
	{
		public static float Max(float a, float b) => a > b ? a : b;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public enum KeyCode { None, H, P, S, U, JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5, JoystickButton6 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>The host sets each frame's touches, held keys and axes; a key is down in the first frame it is held.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static HashSet<KeyCode> previousKeys = new HashSet<KeyCode>();

		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index) => touches[index];

		public static bool GetKey(KeyCode key) => keys.Contains(key);

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !previousKeys.Contains(key);

		public static bool GetKeyUp(KeyCode key) => !keys.Contains(key) && previousKeys.Contains(key);

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public class Texture2D { }

	public class Sprite { }

	public class AudioClip { }

	public class Material
	{
		public Color color = Color.white;
	}

	public class Font
	{
		public Material material = new Material();
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		/// <summary>No sound device here: playing does nothing.</summary>
		public void Play() { }
	}

	/// <summary>No renderer: pixelInset is the element's rect on screen, in pixels from the bottom left, as the host places it.</summary>
	public class GUIElement : Component
	{
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class GUITexture : GUIElement
	{
		public Texture2D texture;
	}

	public class GUIText : GUIElement
	{
		public string text = string.Empty;
		public Material material = new Material();
		public Font font = new Font();
	}

	public static class GUI
	{
		/// <summary>True in the OnGUI of a frame where a touch begins inside the rect; GUI y counts from the top.</summary>
		public static bool Button(Rect position, string text)
		{
			foreach (var touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && position.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
				{
					return true;
				}
			}
			return false;
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string loadedLevelName = string.Empty;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "persistentDataPath");

		public static void LoadLevel(string name) => Engine.Effect("Application.LoadLevel", name);

		public static void LoadLevel(int index) => Engine.Effect("Application.LoadLevel", index);

		public static void Quit() => Engine.Effect("Application.Quit");

		public static void OpenURL(string url) => Engine.Effect("Application.OpenURL", url);
	}

	public static class PlayerPrefs
	{
		public static void SetFloat(string key, float value) => Engine.Effect("PlayerPrefs.SetFloat", key, value);
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier => System.Environment.MachineName;
	}
}
