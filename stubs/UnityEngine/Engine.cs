// A plain stand-in for Unity: the frame loop that the engine runs, and its static services.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The stand-in's own driver, not a Unity class: a host runs frames and presses keys with it.
	/// </summary>
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public object wait;
			public double due;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static double time;
		internal static string levelToLoad;
		static int frame;

		/// <summary>
		/// Input.GetKeyDown(key) is true during the next frame only.
		/// </summary>
		public static void Press(KeyCode key)
		{
			pressed.Add(key);
		}

		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			keys = pressed;
			pressed = new HashSet<KeyCode>();
			foreach (Animation a in Live<Animation>())
				a.Advance(Time.deltaTime);
			foreach (MonoBehaviour b in Live<MonoBehaviour>().Where(b => b.awake && !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in Live<MonoBehaviour>().Where(b => b.started))
				Send(b, "Update");
			Resume(false);
			Resume(true);
			foreach (KeyValuePair<Object, double> d in destroys.Where(d => d.Value <= time + 1e-5).ToList())
			{
				destroys.Remove(d);
				Remove(d.Key);
			}
			if (levelToLoad != null)
			{
				// Every object is removed here, while Unity keeps the ones marked
				// DontDestroyOnLoad across a load.
				foreach (GameObject o in objects.ToList())
					Remove(o);
				destroys.Clear();
				Application.loadedLevelName = levelToLoad;
				levelToLoad = null;
				Time.timeSinceLevelLoad = 0;
			}
			keys.Clear();
		}

		static List<T> Live<T>()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
		}

		/// <summary>
		/// Calls the named method, public or private, as Unity sends its messages.
		/// </summary>
		internal static void Send(Component c, string name, params object[] args)
		{
			MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
			// Exceptions from the method reach the caller of Frame, whereas Unity logs them and
			// carries on. A method that returns IEnumerator, such as a coroutine Start, is only
			// called here, so its body never runs; Unity would start it as a coroutine.
			if (m != null)
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static void Wake(GameObject g)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => !b.awake).ToList())
			{
				b.awake = true;
				Send(b, "Awake");
			}
			foreach (Transform child in g.transform.children.ToList())
				if (child.gameObject.activeSelf)
					Wake(child.gameObject);
		}

		internal static void Remove(Object o)
		{
			if (o == null || o.destroyed)
				return;
			o.destroyed = true;
			if (o is Component c)
			{
				if (c is MonoBehaviour b && b.awake)
					Send(b, "OnDestroy");
				c.gameObject.components.Remove(c);
			}
			else if (o is GameObject g)
			{
				foreach (Transform child in g.transform.children.ToList())
					Remove(child.gameObject);
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
					Remove(b);
				g.transform.SetParent(null);
				objects.Remove(g);
			}
		}

		/// <summary>
		/// Runs the coroutine up to its first yield at once.
		/// </summary>
		internal static void Run(MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			if (!r.steps.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			r.wait = r.steps.Current;
			r.frame = frame;
			// Any other yield, including a nested coroutine, resumes on the next frame; Unity
			// waits for a nested coroutine to finish.
			if (r.wait is WaitForSeconds w)
				r.due = time + w.seconds;
		}

		static void Resume(bool endOfFrame)
		{
			foreach (Routine r in routines.ToList())
			{
				// Only the owner's destruction drops a coroutine here; Unity also stops coroutines
				// when the owner's GameObject is deactivated.
				if (r.owner.destroyed)
					routines.Remove(r);
				else if (r.wait is WaitForEndOfFrame ? endOfFrame
					: !endOfFrame && (r.wait is WaitForSeconds ? time >= r.due - 1e-5 : r.frame < frame))
					Step(r);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1, timeSinceLevelLoad;
	}

	public enum KeyCode
	{
		Escape = 27,
		Space = 32,
		Mouse0 = 323
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}
	}

	/// <summary>
	/// LoadLevel takes effect at the end of the frame; what OpenURL and Quit were asked is kept
	/// for a host to read.
	/// </summary>
	public static class Application
	{
		public static string loadedLevelName = "", openedURL;
		public static bool quitRequested;

		public static string persistentDataPath
		{
			// A folder under the system temp path, not Unity's per-app folder.
			get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistentDataPath")).FullName; }
		}

		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	/// <summary>
	/// Kept for the run only.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// The size of the stand-in screen, which shows nothing.
	/// </summary>
	public static class Screen
	{
		public static int width = 480, height = 800;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public sealed class ExecuteInEditMode : Attribute
	{
	}
}
