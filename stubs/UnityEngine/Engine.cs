// A stand-in for the Unity engine (its 4.x API), not the engine: the host's side (the scene and the
// frame, coroutines, input set by the host), Time, Screen and PlayerPrefs.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// What the engine does around the scripts. One frame: game time moves by 0.02 s × timeScale,
	/// then Start (once, for active behaviours), the physics step, Update, the coroutines that are
	/// due, LateUpdate.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static double now;
		static int frame;

		class Routine
		{
			public IEnumerator body;
			public Component owner;
			public double wake;
			public int frame;
		}

		/// <summary>An empty scene at time 0, with no input.</summary>
		public static void NewScene()
		{
			objects.Clear();
			behaviours.Clear();
			routines.Clear();
			Physics2D.contacts.Clear();
			now = 0;
			frame = 0;
			Time.timeScale = 1;
			Input.touches = new Touch[0];
			Input.held.Clear();
			Input.NextFrame();
		}

		public static void Frame()
		{
			frame++;
			Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
			now += Time.deltaTime;
			Input.NextFrame();
			foreach (var behaviour in behaviours.ToArray())
				if (!behaviour.started && Alive(behaviour))
				{
					behaviour.started = true;
					Send(behaviour, "Start", null);
				}
			Physics2D.Step();
			SendAll("Update");
			foreach (var routine in routines.ToArray())
			{
				if (!routine.owner.gameObject.activeInHierarchy)
					routines.Remove(routine);
				else if (routine.frame < frame && now + 1e-6 >= routine.wake && !Advance(routine))
					routines.Remove(routine);
			}
			SendAll("LateUpdate");
		}

		/// <summary>Runs the frames of the given seconds at 0.02 s a frame.</summary>
		public static void Run(float seconds)
		{
			for (var i = (int)System.Math.Round(seconds / Time.fixedDeltaTime); i > 0; i--)
				Frame();
		}

		/// <summary>Holds or releases a button from the next frame on.</summary>
		public static void SetButton(string name, bool held)
		{
			if (held)
				Input.held.Add(name);
			else
				Input.held.Remove(name);
		}

		internal static void StartCoroutine(IEnumerator body, Component owner)
		{
			var routine = new Routine { body = body, owner = owner };
			if (Advance(routine))
				routines.Add(routine);
		}

		static bool Advance(Routine routine)
		{
			if (!routine.body.MoveNext())
				return false;
			var wait = routine.body.Current as WaitForSeconds;
			routine.wake = now + (wait == null ? 0 : wait.seconds);
			routine.frame = frame;
			return true;
		}

		static bool Alive(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		static void SendAll(string message)
		{
			foreach (var behaviour in behaviours.ToArray())
				if (behaviour.started)
					Send(behaviour, message, null);
		}

		/// <summary>Calls the script's method of that name, public or private, if it has one and is alive.</summary>
		internal static void Send(MonoBehaviour behaviour, string message, object argument)
		{
			var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && Alive(behaviour))
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, argument == null ? null : new[] { argument }, null);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
		public static float time { get { return (float)Engine.now; } }
	}

	public static class Screen
	{
		public static int width = 1000;
		public static int height = 600;
	}

	public enum TouchPhase { Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public int tapCount;
		public TouchPhase phase;
	}

	/// <summary>The host sets the touches, the mouse position and (through Engine) the buttons held.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		internal static readonly HashSet<string> held = new HashSet<string>();
		static HashSet<string> last = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

		internal static void NextFrame()
		{
			down = new HashSet<string>(held.Except(last));
			up = new HashSet<string>(last.Except(held));
			last = new HashSet<string>(held);
		}

		public static bool GetButton(string name) { return held.Contains(name); }
		public static bool GetButtonDown(string name) { return down.Contains(name); }
		public static bool GetButtonUp(string name) { return up.Contains(name); }
	}

	/// <summary>Kept in PlayerPrefs.txt in the working folder: read on first use, written by Save.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> keys;

		static Dictionary<string, int> Keys
		{
			get
			{
				if (keys == null)
				{
					keys = new Dictionary<string, int>();
					if (File.Exists(file))
						foreach (var pair in File.ReadAllLines(file).Select(line => line.Split('=')))
							keys[pair[0]] = int.Parse(pair[1]);
				}
				return keys;
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Keys.TryGetValue(key, out var value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { Keys[key] = value; }
		public static void DeleteAll() { Keys.Clear(); }

		public static void Save()
		{
			File.WriteAllLines(file, Keys.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
