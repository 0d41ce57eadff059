// Stand-in for the Unity engine: objects, components and behaviours, with only the members that the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// An unloaded object compares equal to null, as in the engine.
		internal virtual bool dead
		{
			get { return false; }
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.dead;
		}

		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && IsNull(this);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>A component of that type on an active object, else null.</summary>
		public static Object FindObjectOfType(Type type)
		{
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>Every component of that type on an active object.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject gameObject in Engine.objects)
			{
				if (!gameObject.activeInHierarchy) continue;
				foreach (Component component in gameObject.components)
				{
					if (type.IsInstanceOfType(component)) found.Add(component);
				}
			}
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
		}

		internal override bool dead
		{
			get { return gameObject.dead; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Call(this, methodName, Time.time + time));
		}

		/// <summary>Runs the routine up to its first yield; it goes on at the end of the frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(routine);
		}
	}

	public sealed class GameObject : Object
	{
		public int layer;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		internal List<Component> components = new List<Component>();
		bool active = true;
		internal bool unloaded;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		internal override bool dead
		{
			get { return unloaded; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		/// <summary>False while the object or one of its parents is inactive.</summary>
		public bool activeInHierarchy
		{
			get { return active && !unloaded && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour) Engine.behaviours.Add(behaviour);
			return component;
		}

		/// <summary>The first component that is a T, a subclass counting.</summary>
		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
			{
				if (component is T found) return found;
			}
			return null;
		}

		/// <summary>The active object of that name.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in Engine.objects)
			{
				if (gameObject.name == name && gameObject.activeInHierarchy) return gameObject;
			}
			return null;
		}

		/// <summary>Calls the method, public or private, on each component that has it, with the value if it takes one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null) continue;
				Engine.Invoke(component, method, method.GetParameters().Length == 1 ? new[] { value } : null);
			}
		}
	}
}
