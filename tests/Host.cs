using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for each test: fresh engine and game state, GameObjects built as a scene holds
/// them, and frames run with touches and keys.
/// </summary>
public abstract class Host
{
	protected static readonly Rect Spot = new Rect(100, 100, 50, 50);

	/// <summary>Every static field of the engine, the stand-ins with state and the game, as it starts.</summary>
	static readonly (FieldInfo field, object value)[] start = new[] { typeof(Engine), typeof(Time), typeof(Input), typeof(Screen), typeof(Application), typeof(Supersonic.Agent), typeof(UnityEngine.Advertisements.Advertisement), typeof(EasySave), typeof(Stuff), typeof(Track) }
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null))).ToArray();

	protected Host()
	{
		foreach (var (field, value) in start)
		{
			field.SetValue(null, value switch { Array array => array.Clone(), string => value, System.Collections.IEnumerable => Activator.CreateInstance(field.FieldType), _ => value });
		}
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
	}

	/// <summary>The scene loads, in order.</summary>
	protected static List<string> Loads => Engine.effects.Where(e => e.StartsWith("Application.LoadLevel(")).ToList();

	/// <summary>Builds T inactive on a GameObject with a GUITexture and GUIText at the rect and an AudioSource, lets set fill its fields, then activates it.</summary>
	protected static T Put<T>(Action<T> set = null, Rect? rect = null) where T : MonoBehaviour, new()
	{
		var gameObject = new GameObject(typeof(T).Name);
		gameObject.SetActive(false);
		gameObject.AddComponent<GUITexture>().pixelInset = rect ?? Spot;
		gameObject.AddComponent<GUIText>().pixelInset = rect ?? Spot;
		gameObject.AddComponent<AudioSource>();
		var script = gameObject.AddComponent<T>();
		set?.Invoke(script);
		gameObject.SetActive(true);
		return script;
	}

	protected static GUIText Label(string name) => new GameObject(name).AddComponent<GUIText>();

	protected static Moga_ControllerManager Moga(bool pro = true)
	{
		var manager = new GameObject("MogaControllerManager").AddComponent<Moga_ControllerManager>();
		manager.connected = true;
		manager.mogaPro = pro;
		return manager;
	}

	protected static void Run(float seconds)
	{
		for (float t = 0f; t < seconds; t += 0.05f)
		{
			Engine.Frame(0.05f);
		}
	}

	/// <summary>A frame with a touch beginning at the point, then one with the finger lifted.</summary>
	protected static void Tap(Vector2 point)
	{
		Input.touches = new[] { new Touch { position = point, phase = TouchPhase.Began } };
		Engine.Frame(0.05f);
		Input.touches = new Touch[0];
		Engine.Frame(0.05f);
	}

	protected static void Tap(Rect rect) => Tap(new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2));

	protected static void Tap(UIObject button) => Tap(((UIButton)button).frame);

	protected static List<UIButton> Buttons => UIToolkit.instance.buttons;

	/// <summary>A frame with the key held, then one with it released.</summary>
	protected static void Press(KeyCode key)
	{
		Input.keys.Add(key);
		Engine.Frame(0.05f);
		Input.keys.Remove(key);
		Engine.Frame(0.05f);
	}
}
