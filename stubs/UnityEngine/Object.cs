// Stand-in for the game engine's scripting surface (UnityEngine): scene objects, components and
// behaviours, run in process by Engine. Only the members that src/ and the host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Base of what a scene holds. Destroy marks it; Engine removes it at the end of the frame.
	/// </summary>
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			if (obj != null)
			{
				obj.destroyed = true;
			}
		}
	}

	/// <summary>
	/// A named object of the loaded scene with its components; a Transform comes with it.
	/// </summary>
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Creates the component, adds what its RequireComponent names when missing, then calls its
		/// Awake at once.
		/// </summary>
		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(required.type) == null)
				{
					AddComponent(required.type);
				}
			}
			Engine.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		/// <summary>
		/// Calls the named method, private ones too, on each behaviour of this object that has it.
		/// </summary>
		public void SendMessage(string methodName)
		{
			var receivers = components.OfType<MonoBehaviour>().Where(b => Engine.Method(b, methodName) != null).ToList();
			if (receivers.Count == 0)
			{
				Engine.Log("SendMessage " + methodName + " has no receiver on " + name);
			}
			foreach (var receiver in receivers)
			{
				Engine.Call(receiver, methodName);
			}
		}
	}

	/// <summary>
	/// A part of a GameObject; it shares the object's name and transform.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// A component that can be switched off; a disabled one gets no Start, Update or mouse events.
	/// </summary>
	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	/// <summary>
	/// A script: Engine calls its Start, Update and mouse methods by name, and runs its coroutines
	/// and Invokes on simulated time.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(string methodName)
		{
			Engine.StartCoroutine(this, methodName);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Invoke(this, methodName, time);
		}
	}

	/// <summary>
	/// Position, scale and turn of an object. localPosition is relative to the parent, whose
	/// position and scale compose into the world values; euler angles are plain numbers.
	/// </summary>
	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		public Vector3 eulerAngles { get; set; }

		public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition);
			set => localPosition = parent == null ? value : Vector3.Unscale(value - parent.position, parent.lossyScale);
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void Rotate(Vector3 eulers)
		{
			eulerAngles += eulers;
		}
	}
}
