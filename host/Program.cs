using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the engine player's part for this game. It loads scene 0, then reads commands,
/// one a line, until quit or the end of its input: tap, drag, wait, add and show.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Start("playerprefs.txt", 0);
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Run(line);
		}
	}

	/// <summary>
	/// Starts the engine stand-in at scene level, with PlayerPrefs kept in prefsFile.
	/// </summary>
	public static void Start(string prefsFile, int level)
	{
		Engine.Start(prefsFile, Scenes.Build, level);
	}

	/// <summary>
	/// Carries out one command; a mistyped one or an unknown object gets a line saying so.
	/// </summary>
	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject target;
		switch (words.FirstOrDefault() + " " + words.Length)
		{
			case " 0":
				break;
			case "tap 2":
				if (Found(words[1], out target))
				{
					Tap(target);
				}
				break;
			case "drag 4" when int.TryParse(words[3], out var frames):
				if (Found(words[1], out target) && Found(words[2], out var zone))
				{
					Drag(target, zone, frames);
				}
				break;
			case "wait 2" when float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
				Wait(seconds);
				break;
			case "add 3":
				Add(words[1], words[2]);
				break;
			case "show 2":
				if (Found(words[1], out target))
				{
					Engine.Log(Show(target));
				}
				break;
			default:
				Engine.Log("unknown command: " + line.Trim() + " (tap NAME, drag NAME TARGET FRAMES, wait SECONDS, add NAME COMPONENT, show NAME, quit)");
				break;
		}
	}

	/// <summary>
	/// Presses on target in one frame and releases in the next: its enabled button sends its message.
	/// </summary>
	static void Tap(GameObject target)
	{
		Engine.Press(target);
		Engine.Frame();
		Release();
	}

	/// <summary>
	/// Releases the pointer, then runs one more frame so that what the release started shows: a
	/// loaded scene has started.
	/// </summary>
	static void Release()
	{
		Engine.Release();
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>
	/// Presses on target, moves the pointer onto zone's position, holds it there for frames frames,
	/// then releases.
	/// </summary>
	static void Drag(GameObject target, GameObject zone, int frames)
	{
		Engine.Press(target);
		Engine.Frame();
		Engine.PointAt(zone.transform.position);
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame();
		}
		Release();
	}

	static void Wait(float seconds)
	{
		for (float waited = 0f; waited < seconds - 0.0001f; waited += Time.deltaTime)
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// Puts a behaviour of src/ on a new object in the loaded scene, as a scene would.
	/// </summary>
	static void Add(string name, string component)
	{
		var type = typeof(main).Assembly.GetType(component);
		if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)) || type.GetConstructor(Type.EmptyTypes) == null)
		{
			Engine.Log("no component " + component);
			return;
		}
		new GameObject(name).AddComponent(type);
	}

	/// <summary>
	/// One line: where the object is, its sprite, button, sound and particles where it has them, and
	/// its behaviours.
	/// </summary>
	static string Show(GameObject target)
	{
		var transform = target.transform;
		var line = target.name + " pos=" + Text(transform.position) + " local=" + Text(transform.localPosition) + " scale=" + Text(transform.localScale) + " rotz=" + Text(transform.eulerAngles.z);
		var sprite = target.GetComponent<tk2dSprite>();
		if (sprite != null)
		{
			line += " sprite=\"" + sprite.spriteName + "\" alpha=" + Text(sprite.color.a);
		}
		var button = target.GetComponent<tk2dButton>();
		if (button != null)
		{
			line += " button=" + (button.enabled ? "on" : "off");
		}
		var audio = target.GetComponent<AudioSource>();
		if (audio != null)
		{
			line += " audio=" + (audio.isPlaying ? "playing" : "stopped");
		}
		var particles = target.GetComponent<ParticleSystem>();
		if (particles != null)
		{
			line += " particles=" + (particles.isPlaying ? "playing" : "stopped");
		}
		var scripts = target.GetComponents<MonoBehaviour>().Where(b => b.GetType().Assembly == typeof(main).Assembly);
		return line + " has=" + string.Join(",", scripts.Select(b => b.GetType().Name));
	}

	static string Text(float value)
	{
		return value.ToString("0.###", CultureInfo.InvariantCulture);
	}

	static string Text(Vector3 value)
	{
		return "(" + Text(value.x) + ", " + Text(value.y) + ", " + Text(value.z) + ")";
	}

	static bool Found(string name, out GameObject target)
	{
		target = GameObject.Find(name);
		if (target == null)
		{
			Engine.Log("no object " + name);
		}
		return target != null;
	}
}
