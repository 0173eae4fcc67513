// Unity engine: a plain stand-in, not the engine. It hosts MonoBehaviours as Unity does (Awake and
// OnEnable on activation, Start before the first Update, Update and OnGUI each frame, coroutines and
// InvokeRepeating on its own clock). The host builds GameObjects in code and calls Engine.Frame.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Every outward effect of the scripts (scene load, quit, URL, SDK call, ...), one line each.</summary>
		public static List<string> effects = new List<string>();

		internal static List<GameObject> objects = new List<GameObject>();

		internal static List<Routine> routines = new List<Routine>();

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string method;
			public float due, rate;
			public int frame;
		}

		/// <summary>Records and prints one outward effect as call(arg, arg).</summary>
		public static void Effect(string call, params object[] args)
		{
			string line = call + "(" + string.Join(", ", args.Select(a => System.Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
			System.Console.WriteLine(line);
			effects.Add(line);
		}

		/// <summary>Runs one frame of the given length: Start where due, Update, invokes, coroutines, OnGUI.</summary>
		public static void Frame(float deltaTime = 1f / 60f)
		{
			Time.frameCount++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var script in scripts.Where(s => !s.started && s.gameObject.activeSelf))
			{
				script.started = true;
				if (Send(script, "Start") is IEnumerator start)
				{
					script.StartCoroutine(start);
				}
			}
			foreach (var script in scripts.Where(s => s.gameObject.activeSelf))
			{
				Send(script, "Update");
			}
			foreach (var routine in routines.ToList())
			{
				if (!routines.Contains(routine) || !routine.owner.gameObject.activeSelf || Time.frameCount <= routine.frame || Time.time + 0.0001f < routine.due)
				{
					continue;
				}
				if (routine.method == null)
				{
					Step(routine);
				}
				else
				{
					routine.due += routine.rate;
					Send(routine.owner, routine.method);
				}
			}
			foreach (var script in scripts.Where(s => s.gameObject.activeSelf))
			{
				Send(script, "OnGUI");
			}
			Input.previousKeys = new HashSet<KeyCode>(Input.keys);
		}

		internal static void Step(Routine routine)
		{
			if (routine.body.MoveNext())
			{
				routine.frame = Time.frameCount;
				routine.due = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0f);
			}
			else
			{
				routines.Remove(routine);
			}
		}

		/// <summary>Calls the script's method of that name, public or not, where it has one.</summary>
		internal static object Send(MonoBehaviour script, string message)
		{
			var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static int frameCount;
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		/// <summary>The first active GameObject of that name, or null.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		/// <summary>On an active object Awake and OnEnable run at once; on an inactive one they wait for SetActive(true).</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (activeSelf && component is MonoBehaviour script)
			{
				Enable(script);
			}
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(System.Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf)
			{
				return;
			}
			activeSelf = value;
			if (value)
			{
				components.OfType<MonoBehaviour>().ToList().ForEach(Enable);
			}
			else
			{
				Engine.routines.RemoveAll(r => r.body != null && r.owner.gameObject == this);
			}
		}

		static void Enable(MonoBehaviour script)
		{
			if (!script.awake)
			{
				script.awake = true;
				Engine.Send(script, "Awake");
			}
			Engine.Send(script, "OnEnable");
		}

		public GUIText guiText => GetComponent<GUIText>();

		public GUITexture guiTexture => GetComponent<GUITexture>();
	}

	public class Component
	{
		public GameObject gameObject;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public Component GetComponent(System.Type type) => gameObject.GetComponent(type);

		public Component GetComponent(string type) => gameObject.GetComponent(type);

		public AudioSource audio => GetComponent<AudioSource>();

		public GUIText guiText => GetComponent<GUIText>();

		public GUITexture guiTexture => GetComponent<GUITexture>();
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		/// <summary>Runs the coroutine to its first yield now, and on from there in later frames.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			var running = new Engine.Routine { owner = this, body = routine };
			Engine.routines.Add(running);
			Engine.Step(running);
		}

		public void StopAllCoroutines()
		{
			Engine.routines.RemoveAll(r => r.owner == this && r.body != null);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.routines.Add(new Engine.Routine { owner = this, method = methodName, due = Time.time + time, rate = repeatRate, frame = Time.frameCount });
		}
	}
}
