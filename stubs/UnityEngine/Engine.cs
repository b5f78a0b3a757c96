// Stand-in for the game engine's player loop (UnityEngine), with the static services src/ calls:
// Time, Input, Cursor, Application, PlayerPrefs, WaitForSeconds. Engine itself is the stand-in's own
// driver: the host starts it and runs its frames on simulated time, with no window and no waiting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs the loaded scene's scripts as the engine does, a frame at a time: time, mouse input,
	/// Start, Update, coroutines, Invokes, then what Destroy marked and a pending LoadLevel.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Timer> routines = new List<Timer>();
		static readonly List<Timer> invokes = new List<Timer>();
		static Action<int> builder;
		static int pendingLevel = -1;
		static GameObject pressed;
		static GameObject held;
		static bool released;

		/// <summary>
		/// Where the stand-ins report what a player would see or hear: scene loads, ads, addresses,
		/// unknown sprites, script exceptions.
		/// </summary>
		public static Action<string> Log = Console.WriteLine;

		/// <summary>
		/// Resets time, reads PlayerPrefs from prefsFile and builds scene level with builder, which
		/// also builds each scene that LoadLevel asks for.
		/// </summary>
		public static void Start(string prefsFile, Action<int> sceneBuilder, int level)
		{
			PlayerPrefs.Load(prefsFile);
			builder = sceneBuilder;
			Time.frameCount = 0;
			Time.time = 0f;
			pendingLevel = -1;
			Load(level);
		}

		public static void Frame()
		{
			Time.frameCount++;
			Time.time = Time.frameCount * Time.deltaTime;
			Mouse();
			foreach (var behaviour in Behaviours())
			{
				if (Live(behaviour) && !behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (var behaviour in Behaviours())
			{
				if (Live(behaviour) && behaviour.started)
				{
					Call(behaviour, "Update");
				}
			}
			foreach (var routine in routines.Where(Due).ToList())
			{
				Step(routine);
			}
			foreach (var invoke in invokes.Where(Due).ToList())
			{
				invokes.Remove(invoke);
				Call(invoke.owner, invoke.method);
			}
			foreach (var obj in objects)
			{
				obj.components.RemoveAll(c => c.destroyed);
			}
			objects.RemoveAll(o => o.destroyed);
			routines.RemoveAll(Ended);
			invokes.RemoveAll(Ended);
			if (pendingLevel >= 0)
			{
				Load(pendingLevel);
			}
		}

		/// <summary>
		/// Puts the pointer on target and presses; the next frame sends OnMouseDown to it.
		/// </summary>
		public static void Press(GameObject target)
		{
			PointAt(target.transform.position);
			pressed = target;
		}

		public static void PointAt(Vector3 world)
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint(world);
		}

		/// <summary>
		/// Releases the pointer; the next frame sends OnMouseUp to what was pressed.
		/// </summary>
		public static void Release()
		{
			released = true;
		}

		internal static void LoadLevel(int level)
		{
			pendingLevel = level;
		}

		internal static void StartCoroutine(MonoBehaviour owner, string methodName)
		{
			if (Call(owner, methodName) is IEnumerator body)
			{
				var routine = new Timer { owner = owner, method = methodName, body = body };
				routines.Add(routine);
				Step(routine);
			}
		}

		internal static void Invoke(MonoBehaviour owner, string methodName, float time)
		{
			invokes.Add(new Timer { owner = owner, method = methodName, at = Time.time + time });
		}

		internal static MethodInfo Method(object target, string name)
		{
			return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		}

		/// <summary>
		/// Calls the named method when target has one; an exception is reported and the frame goes on.
		/// </summary>
		internal static object Call(object target, string name)
		{
			var method = Method(target, name);
			try
			{
				return method?.Invoke(method.IsStatic ? null : target, null);
			}
			catch (TargetInvocationException e)
			{
				Report(target, name, e.InnerException);
				return null;
			}
		}

		static void Report(object target, string name, Exception e)
		{
			Log("exception in " + target.GetType().Name + "." + name + ": " + e.Message);
		}

		static void Load(int level)
		{
			pendingLevel = -1;
			objects.Clear();
			routines.Clear();
			invokes.Clear();
			pressed = held = null;
			Application.loadedLevel = level;
			Log("scene: " + level);
			builder(level);
		}

		static void Mouse()
		{
			if (pressed != null)
			{
				held = pressed;
				pressed = null;
				SendMouse("OnMouseDown");
			}
			else if (held != null && released)
			{
				SendMouse("OnMouseUp");
				held = null;
			}
			else if (held != null)
			{
				SendMouse("OnMouseDrag");
			}
			released = false;
		}

		static void SendMouse(string message)
		{
			foreach (var behaviour in held.components.OfType<MonoBehaviour>().ToList())
			{
				if (Live(behaviour))
				{
					Call(behaviour, message);
				}
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Live(MonoBehaviour behaviour)
		{
			return behaviour.enabled && !behaviour.destroyed && !behaviour.gameObject.destroyed;
		}

		static void Step(Timer routine)
		{
			try
			{
				if (!routine.body.MoveNext())
				{
					routines.Remove(routine);
					return;
				}
				routine.at = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime);
			}
			catch (Exception e)
			{
				routines.Remove(routine);
				Report(routine.owner, routine.method, e);
			}
		}

		static bool Due(Timer timer)
		{
			return Time.time >= timer.at - 0.0001f && !Ended(timer);
		}

		static bool Ended(Timer timer)
		{
			return timer.owner.destroyed || timer.owner.gameObject.destroyed || !objects.Contains(timer.owner.gameObject);
		}

		/// <summary>
		/// A coroutine or an Invoke waiting for its time.
		/// </summary>
		class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator body;
			public float at;
		}
	}

	/// <summary>
	/// Simulated time: each frame is a thirtieth of a second.
	/// </summary>
	public static class Time
	{
		public static float deltaTime => 1f / 30f;

		public static float time { get; internal set; }

		public static int frameCount { get; internal set; }
	}

	/// <summary>
	/// The pointer, in screen units, as the host put it.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	/// <summary>
	/// Whether the pointer is drawn.
	/// </summary>
	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	/// <summary>
	/// Scene loading by build index, and addresses the player would open.
	/// </summary>
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Loads the scene at the end of the current frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Engine.LoadLevel(index);
		}

		public static void OpenURL(string url)
		{
			Engine.Log("url: " + url);
		}
	}

	/// <summary>
	/// Saved ints by key, 0 for a missing key, kept in a small file so they outlive a run.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		internal static void Load(string path)
		{
			file = path;
			values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out var value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	/// <summary>
	/// Yielded by a coroutine to resume it after that much simulated time.
	/// </summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Names a component that AddComponent adds along with the marked one when it is missing.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}
}
