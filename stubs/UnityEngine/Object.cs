// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform, RectTransform, RequireComponent). It keeps the objects and
// their components; the Engine class runs their messages. No rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>Takes effect at the end of the frame, with the object's children.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.destroying.Add(obj);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			return copy;
		}

		/// <summary>The object, and the children that it holds, outlive scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		private static int created;
		internal readonly int order = ++created;
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		private bool active = true;

		public string tag = "Untagged";

		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true) { }

		/// <summary>An object outside the scene (a prefab) is neither found nor run.</summary>
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			if (inScene) Engine.objects.Add(this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) { active = value; }

		/// <summary>The active object of that name, or else a blank one of that name, standing in
		/// for scene art that is not here.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject o in Engine.objects)
				if (o.name == name && o.activeInHierarchy) return o;
			return new GameObject(name);
		}

		/// <summary>A stand-in component that the scene would have held is added blank; the game's
		/// own scripts are never made up.</summary>
		public T GetComponent<T>() where T : Component
		{
			if (TryGetComponent(out T found)) return found;
			return typeof(MonoBehaviour).IsAssignableFrom(typeof(T)) ? null : AddComponent<T>();
		}

		public bool TryGetComponent<T>(out T component) where T : Component
		{
			component = (T)components.Find(c => c is T);
			return component != null;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes<RequireComponent>(true))
				if (components.Find(c => need.requiredType.IsInstanceOfType(c)) == null) AddComponent(need.requiredType);
			var added = (Component)Activator.CreateInstance(type, true);
			Attach(added);
			if (added is Transform t)
			{
				// A RectTransform takes the place of the plain Transform, as in Unity.
				if (transform != null)
				{
					t.SetParent(transform.parent);
					t.localPosition = transform.localPosition;
					t.localRotation = transform.localRotation;
					t.localScale = transform.localScale;
					foreach (Transform child in transform.children.ToArray()) child.SetParent(t);
					transform.SetParent(null);
					components.Remove(transform);
				}
				transform = t;
			}
			return added;
		}

		private void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is Behaviour b)
			{
				b.started = false;
				Engine.starting.Add(b);
			}
		}

		public void SendMessage(string methodName) => Engine.Send(this, methodName, null, true);

		public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, value, true);

		/// <summary>Copies the object with its children and components, in the scene.</summary>
		internal GameObject Copy(Transform parent)
		{
			var copy = new GameObject(name + (parent == null ? "(Clone)" : "")) { tag = tag, active = active };
			copy.transform.SetParent(parent);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
				if (!(c is Transform)) copy.Attach(c.CopyTo());
			foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal Component CopyTo() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

		/// <summary>The method is found by name at any visibility.</summary>
		public void StartCoroutine(string methodName) => Engine.Send(gameObject, methodName, null, true, this);

		public static void print(object message) => Debug.Log(message);
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type requiredType;

		public RequireComponent(Type requiredComponent) { requiredType = requiredComponent; }
	}

	/// <summary>
	/// The world position follows from the parent's position, turn and scale.
	/// </summary>
	public class Transform : Component
	{
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		public Transform parent { get => parentTransform; set => SetParent(value); }

		public Quaternion rotation => parent == null ? localRotation : parent.rotation * localRotation;

		public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation.Turn(Vector3.Scale(parent.lossyScale, localPosition));
			set
			{
				if (parent == null) { localPosition = value; return; }
				Vector3 local = parent.rotation.Inverse().Turn(value - parent.position), scale = parent.lossyScale;
				localPosition = new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
			}
		}

		/// <summary>The object keeps its world position under its new parent.</summary>
		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
			position = world;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition
		{
			get => localPosition;
			set => localPosition = new Vector3(value.x, value.y, localPosition.z);
		}
	}
}
