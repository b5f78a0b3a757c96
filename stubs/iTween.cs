// Stand-in for the iTween tween library: MoveTo, ScaleTo and RotateTo move, scale and turn an object
// over the engine stand-in's simulated time, with the eases and loops that src/ asks for. Only the
// members that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// One running tween, kept as a component of the object it moves so that it ends with it; the
/// static calls start, pause, resume and stop them.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutSine,
		easeOutElastic,
		easeInOutElastic,
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong,
	}

	string kind;
	Hashtable args;
	bool local;
	Vector3 from;
	Vector3 to;
	float time;
	float elapsed;
	EaseType ease;
	LoopType loop;
	bool paused;
	bool back;
	string onComplete;
	GameObject onCompleteTarget;

	/// <summary>
	/// The argument table, from key and value pairs; keys are read regardless of case.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "position");
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "scale");
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "rotation");
	}

	/// <summary>
	/// Holds every tween on target where it is; tweens started later run.
	/// </summary>
	public static void Pause(GameObject target)
	{
		foreach (var tween in Tweens(target))
		{
			tween.paused = true;
		}
	}

	public static void Resume(GameObject target)
	{
		foreach (var tween in Tweens(target))
		{
			tween.paused = false;
		}
	}

	public static void Stop(GameObject target)
	{
		foreach (var tween in Tweens(target))
		{
			Destroy(tween);
		}
	}

	static List<iTween> Tweens(GameObject target)
	{
		return target.components.OfType<iTween>().Where(t => !t.destroyed).ToList();
	}

	static void Launch(GameObject target, Hashtable args, string kind)
	{
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	/// <summary>
	/// Takes the place of the older tweens of its kind on the object and begins from where the
	/// object is. The end is the vector under the kind's name, else "x", "y" and "z", an axis not
	/// given keeping its value; "speed" sets the time from the distance, else "time" (1 when absent).
	/// </summary>
	void Start()
	{
		foreach (var old in Tweens(gameObject).TakeWhile(t => t != this).Where(t => t.kind == kind))
		{
			Destroy(old);
		}
		local = args["islocal"] is true;
		from = Value;
		to = args[kind] is Vector3 end ? end : new Vector3(Axis(args, "x", from.x), Axis(args, "y", from.y), Axis(args, "z", from.z));
		time = args["speed"] != null ? (to - from).magnitude / Convert.ToSingle(args["speed"]) : Axis(args, "time", 1f);
		ease = args["easetype"] is EaseType easeType ? easeType : EaseType.linear;
		loop = args["looptype"] is LoopType loopType ? loopType : LoopType.none;
		onComplete = args["oncomplete"] as string;
		onCompleteTarget = args["oncompletetarget"] as GameObject ?? gameObject;
	}

	static float Axis(Hashtable args, string key, float otherwise)
	{
		return args[key] != null ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value
	{
		get => kind == "scale" ? transform.localScale : kind == "rotation" ? transform.eulerAngles : local ? transform.localPosition : transform.position;
		set
		{
			if (kind == "scale")
			{
				transform.localScale = value;
			}
			else if (kind == "rotation")
			{
				transform.eulerAngles = value;
			}
			else if (local)
			{
				transform.localPosition = value;
			}
			else
			{
				transform.position = value;
			}
		}
	}

	/// <summary>
	/// Moves the tween on by a frame; at its end it sets the end value exactly, then starts over,
	/// turns back or ends and sends onComplete.
	/// </summary>
	void Update()
	{
		if (paused)
		{
			return;
		}
		elapsed += Time.deltaTime;
		var start = back ? to : from;
		var end = back ? from : to;
		if (elapsed < time - 0.0001f)
		{
			Value = start + (end - start) * Ease(elapsed / time);
			return;
		}
		Value = end;
		elapsed = 0f;
		if (loop == LoopType.pingPong)
		{
			back = !back;
		}
		else if (loop == LoopType.none)
		{
			Destroy(this);
			if (onComplete != null)
			{
				onCompleteTarget.SendMessage(onComplete);
			}
		}
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.easeOutSine:
				return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeOutElastic:
				return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
			case EaseType.easeInOutElastic:
				t *= 2;
				var wave = Math.Sin((t - 1 - 0.1125) * 2 * Math.PI / 0.45);
				return (float)(t < 1 ? -0.5 * Math.Pow(2, 10 * (t - 1)) * wave : 0.5 * Math.Pow(2, -10 * (t - 1)) * wave + 1);
			default:
				return t;
		}
	}
}
