// Stand-in for the Unity engine's player loop, time, input and application (UnityEngine.Time,
// Input, KeyCode, Cursor, Debug, Application, WaitForSeconds). Engine itself is not Unity API: it
// is what the Player drives. A frame is 1/60 s: Start for new behaviours, the pointer's OnMouse*
// messages, Update, the coroutines whose wait is over, then the frame's Destroy calls (with
// OnDestroy) and a requested scene load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;

		/// <summary>The scene names in build order, and the Player's wiring run as each loads.</summary>
		public static string[] BuildList = new string[0];
		public static Action<string> Wire;

		/// <summary>The scene's controller: a tk2dButton on a blank placeholder aims at it.</summary>
		public static GameObject Controller;

		/// <summary>The object that the pointer pressed, and the press: down, held or up.</summary>
		public static GameObject Pressed;
		internal static Press pointer;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Behaviour> starting = new List<Behaviour>();
		internal static readonly List<Object> destroying = new List<Object>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
		internal static int frame;
		internal static int? loading;

		internal enum Press { None, Down, Held, Up }

		private class Routine
		{
			public Behaviour owner;
			public IEnumerator steps;
			public double resume;
		}

		internal static double Now => frame / 60.0;

		/// <summary>The objects of the scene, for the Player to read without making placeholders.</summary>
		public static IEnumerable<GameObject> Objects => objects;

		public static void Reset()
		{
			objects.Clear();
			starting.Clear();
			destroying.Clear();
			routines.Clear();
			frame = 0;
			loading = null;
			Controller = Pressed = null;
			pointer = Press.None;
			Input.mousePosition = new Vector3();
			Input.keyHeld = KeyCode.None;
		}

		/// <summary>An object outside the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, false);

		/// <summary>The pointer goes down on the object (it may be null) in the next frame.</summary>
		public static void PressOn(GameObject pressed)
		{
			Pressed = pressed;
			pointer = Press.Down;
		}

		/// <summary>The pointer comes up in the next frame.</summary>
		public static void Release() => pointer = Press.Up;

		public static void Frame()
		{
			frame++;
			var waiting = new List<Behaviour>();
			while (starting.Count > 0)
			{
				Behaviour[] batch = starting.ToArray();
				starting.Clear();
				foreach (Behaviour b in batch)
				{
					if (b.destroyed) continue;
					if (!b.enabled || !b.gameObject.activeInHierarchy || !objects.Contains(b.gameObject)) waiting.Add(b);
					else
					{
						b.started = true;
						Call(b, "Start", null);
					}
				}
			}
			starting.AddRange(waiting);

			if (pointer != Press.None && Pressed != null && !Pressed.destroyed && Pressed.activeInHierarchy)
				Broadcast(Pressed, pointer == Press.Down ? "OnMouseDown" : pointer == Press.Up ? "OnMouseUp" : "OnMouseDrag", false);

			foreach (GameObject o in objects.ToArray())
				if (!o.destroyed && o.activeInHierarchy) Broadcast(o, "Update", true);

			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed) routines.Remove(r);
				else if (Now + 1e-6 >= r.resume && !Step(r)) routines.Remove(r);
			}

			foreach (Object o in destroying.ToArray()) Kill(o);
			destroying.Clear();
			if (loading is int level)
			{
				loading = null;
				foreach (GameObject o in objects.ToArray())
					if (o.transform.parent == null && !o.kept) Kill(o);
				Application.loadedLevel = level;
				Wire?.Invoke(BuildList[level]);
				Console.WriteLine("Loaded scene " + BuildList[level]);
			}
			if (pointer == Press.Down) pointer = Press.Held;
			else if (pointer == Press.Up)
			{
				pointer = Press.None;
				Pressed = null;
			}
		}

		private static void Kill(Object o)
		{
			if (o.destroyed) return;
			if (o is Component c)
			{
				if (c is Behaviour b) Call(b, "OnDestroy", null);
				Remove(c);
				return;
			}
			o.destroyed = true;
			var g = (GameObject)o;
			foreach (Transform child in g.transform.children.ToArray()) Kill(child.gameObject);
			foreach (Component part in g.components.ToArray())
			{
				if (part is Behaviour b) Call(b, "OnDestroy", null);
				part.destroyed = true;
			}
			g.transform.SetParent(null);
			objects.Remove(g);
		}

		/// <summary>Takes a component off at once, for a tween that another replaces.</summary>
		internal static void Remove(Component c)
		{
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		private static void Broadcast(GameObject target, string message, bool startedOnly)
		{
			foreach (Component c in target.components.ToArray())
				if (c is Behaviour b && b.enabled && !b.destroyed && (b.started || !startedOnly)) Call(b, message, null);
		}

		/// <summary>SendMessage: every behaviour of the object with a method of that name gets it.</summary>
		internal static void Send(GameObject target, string message, object value, bool required, Behaviour only = null)
		{
			bool received = false;
			foreach (Component c in target.components.ToArray())
				if (c is Behaviour b && !b.destroyed && (only == null || b == only) && Call(b, message, value)) received = true;
			if (!received && required) Debug.Log("SendMessage " + message + " has no receiver!");
		}

		/// <summary>Finds the method by name at any visibility; one that returns IEnumerator starts
		/// as a coroutine. An exception is printed, as Unity logs it, and the frame goes on.</summary>
		private static bool Call(Behaviour b, string message, object value)
		{
			MethodInfo method = Method(b.GetType(), message, value != null);
			if (method == null) return false;
			try
			{
				object result = method.Invoke(b, method.GetParameters().Length == 1 ? new[] { value } : null);
				if (result is IEnumerator routine) Run(b, routine);
			}
			catch (Exception e)
			{
				Console.WriteLine((e as TargetInvocationException)?.InnerException ?? e);
			}
			return true;
		}

		private static MethodInfo Method(Type type, string name, bool withValue)
		{
			if (methods.TryGetValue((type, name, withValue), out MethodInfo best)) return best;
			for (Type t = type; t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && (best == null || (m.GetParameters().Length == 1) == withValue)) best = m;
			return methods[(type, name, withValue)] = best;
		}

		/// <summary>Runs the coroutine to its first yield now, as StartCoroutine does.</summary>
		internal static void Run(Behaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps };
			if (Step(r)) routines.Add(r);
		}

		private static bool Step(Routine r)
		{
			try
			{
				if (!r.steps.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
				return false;
			}
			// yield return null waits for the next frame.
			r.resume = Now + (r.steps.Current is WaitForSeconds wait ? wait.seconds : FrameTime / 2);
			return true;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime => Engine.FrameTime;
	}

	public enum KeyCode { None, Escape }

	/// <summary>The pointer and the keys, as the Player sets them.</summary>
	public static class Input
	{
		private static KeyCode held;
		private static int downFrame;

		public static Vector3 mousePosition { get; set; }

		/// <summary>A key set here goes down in the next frame.</summary>
		public static KeyCode keyHeld
		{
			get => held;
			set
			{
				held = value;
				downFrame = Engine.frame + 1;
			}
		}

		public static bool GetMouseButtonDown(int button) => button == 0 && Engine.pointer == Engine.Press.Down;

		/// <summary>Only in the frame that the key goes down, not while it is held.</summary>
		public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == held && Engine.frame == downFrame;
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>The scene loads at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			if (Array.IndexOf(Engine.BuildList, name) < 0) Debug.Log("Scene '" + name + "' is not in the build list");
			else LoadLevel(Array.IndexOf(Engine.BuildList, name));
		}

		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Engine.BuildList.Length) Debug.Log("Scene " + index + " is not in the build list");
			else Engine.loading = index;
		}

		public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
	}
}
