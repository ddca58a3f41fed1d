// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform,
// Behaviour and MonoBehaviour, with the members the game's scripts and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Mimics Unity's object model over the engine host: the bool and == operators treat a
	/// destroyed object as null, a GameObject keeps its component list with its Transform added
	/// first, and Transforms link parents to children and to the host's root list. Unlike Unity,
	/// Destroy and Instantiate cast their argument to GameObject, so passing a component throws.
	/// </summary>
	public class Object
	{
		private string objectName;

		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// Unity's rule: a destroyed object is false in a condition and equal to null.
		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b)
			{
				return !a && !b;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object obj ? this == obj : other == null && !this;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		internal Object Copy()
		{
			return (Object)MemberwiseClone();
		}

		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.Destroy((GameObject)obj, t);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject copy = Engine.Clone((GameObject)(Object)original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeSelf)
			{
				Engine.Wake(copy, true);
			}
			return (T)(Object)copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.Created(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get; internal set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value || destroyed)
			{
				return;
			}
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if (Engine.building)
			{
				return;
			}
			if (!wasActive && activeInHierarchy)
			{
				Engine.Wake(this, true);
			}
			else if (wasActive && !activeInHierarchy)
			{
				Engine.Sleep(this);
			}
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			if (!activeInHierarchy)
			{
				return null;
			}
			T own = GetComponent<T>();
			if (own)
			{
				return own;
			}
			return transform.children.Select(child => child.gameObject.GetComponentInChildren<T>()).FirstOrDefault(found => found);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (!Engine.building && activeInHierarchy)
			{
				Engine.Wake(this, false);
			}
			return component;
		}

		public static GameObject Find(string name)
		{
			// Compares the whole name, unlike Unity, where a name holding '/' is followed as a
			// path through the hierarchy.
			return Engine.Objects().FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
			{
				Engine.Call(behaviour, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	// A transform's rotation is its own and turns none of its children; positions add up the parents'.
	public class Transform : Component
	{
		private Transform parentTransform;

		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition;

		public Quaternion rotation = Quaternion.identity;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			// Adds only the parent's position, while Unity also applies the parent's rotation and
			// scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		// Setting the parent keeps the local position.
		public Transform parent
		{
			get { return parentTransform; }
			// Unity keeps the world position when the parent is set.
			set
			{
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				else
				{
					Engine.roots.Remove(gameObject);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				else
				{
					Engine.roots.Add(gameObject);
				}
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool live;

		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartRoutine(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			Engine.StartRoutine(this, (IEnumerator)Engine.Call(this, methodName));
		}

		public void Invoke(string methodName, float time)
		{
			Engine.AddTimer(this, methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.AddTimer(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.CancelTimers(this, methodName);
		}
	}
}
