// Stand-in for the iTween tweening library and its iTweenPath component: a small working
// replacement with the calls and arguments that the game's scripts use. A tween is a component on
// the object that it moves, so it ends with that object.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : Behaviour
{
	/// <summary>The easings that the scripts name, and easeOutExpo, used when none is given.</summary>
	public enum EaseType { easeOutExpo, linear, easeOutBack, easeInBack, easeInOutElastic, easeInOutBounce }

	public enum LoopType { none, loop }

	private string kind;
	private bool by, begun;
	private Hashtable args;
	private float delay, elapsed, duration;
	private Vector3 from, to;
	private Vector3[] path;

	/// <summary>Keys are matched without regard to case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>To x, y and z, or along "path", a Vector3[] followed node to node.</summary>
	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "Move", args, false);

	/// <summary>To "scale", or to x, y and z.</summary>
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "Scale", args, false);

	/// <summary>To the x, y and z angles, the shorter way round.</summary>
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "Rotation", args, false);

	/// <summary>By the x, y and z angles, in degrees.</summary>
	public static void RotateBy(GameObject target, Hashtable args) => Launch(target, "Rotation", args, true);

	/// <summary>Ends the object's tweens of that kind: "Move", "Scale" or "Rotation".</summary>
	public static void Stop(GameObject target, string type)
	{
		foreach (Component c in target.components.ToArray())
			if (c is iTween tween && string.Equals(tween.kind, type, StringComparison.OrdinalIgnoreCase)) Engine.Remove(tween);
	}

	/// <summary>A new tween replaces the one of the same kind that the object runs.</summary>
	private static void Launch(GameObject target, string kind, Hashtable args, bool by)
	{
		Stop(target, kind);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.by = by;
		tween.args = args;
		tween.delay = tween.Number("delay", 0f);
	}

	private float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	void Update()
	{
		if (!begun)
		{
			if ((delay -= Time.deltaTime) > 0f) return;
			Begin();
		}
		elapsed += Time.deltaTime;
		bool end = duration <= 0f || elapsed >= duration;
		Apply(end ? to : path != null ? Along(Ease(elapsed / duration)) : Vector3.Lerp(from, to, Ease(elapsed / duration)));
		if (!end) return;
		if (args["looptype"] is LoopType loop && loop == LoopType.loop)
		{
			// A loop starts again from its start values and never completes.
			elapsed = 0f;
			Apply(from);
			return;
		}
		Engine.Remove(this);
		if (args["oncomplete"] is string message) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
	}

	/// <summary>Start values are taken when the delay is over.</summary>
	private void Begin()
	{
		begun = true;
		from = kind == "Move" ? transform.position : kind == "Scale" ? transform.localScale : transform.localRotation.eulerAngles;
		if (args["path"] is Vector3[] nodes && nodes.Length > 0)
		{
			path = nodes;
			from = nodes[0];
			to = nodes[nodes.Length - 1];
		}
		else if (args["scale"] is Vector3 scale) to = scale;
		else if (by) to = from + new Vector3(Number("x", 0f), Number("y", 0f), Number("z", 0f));
		else to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		if (kind == "Rotation" && !by) to = new Vector3(from.x + Shorter(from.x, to.x), from.y + Shorter(from.y, to.y), from.z + Shorter(from.z, to.z));
		float distance = path != null ? Length() : Vector3.Distance(from, to);
		duration = args.ContainsKey("speed") ? distance / Number("speed", 1f) : Number("time", 1f);
	}

	private static float Shorter(float a, float b) => (((b - a) % 360f) + 540f) % 360f - 180f;

	private void Apply(Vector3 value)
	{
		if (kind == "Move") transform.position = value;
		else if (kind == "Scale") transform.localScale = value;
		else transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
	}

	private float Length()
	{
		float length = 0f;
		for (int i = 1; i < path.Length; i++) length += Vector3.Distance(path[i - 1], path[i]);
		return length;
	}

	/// <summary>The point that lies that share of the way along the path.</summary>
	private Vector3 Along(float share)
	{
		float left = Math.Clamp(share, 0f, 1f) * Length();
		for (int i = 1; i < path.Length; i++)
		{
			float step = Vector3.Distance(path[i - 1], path[i]);
			if (left <= step && step > 0f) return Vector3.Lerp(path[i - 1], path[i], left / step);
			left -= step;
		}
		return to;
	}

	private float Ease(float t)
	{
		const float s = 1.70158f;
		switch (args["easetype"] is EaseType ease ? ease : EaseType.easeOutExpo)
		{
			case EaseType.linear:
				return t;
			case EaseType.easeOutBack:
				t -= 1f;
				return t * t * ((s + 1f) * t + s) + 1f;
			case EaseType.easeInBack:
				return t * t * ((s + 1f) * t - s);
			case EaseType.easeInOutElastic:
				double wave = Math.Sin((20.0 * t - 11.125) * (2.0 * Math.PI / 4.5));
				return (float)(t < 0.5f ? -Math.Pow(2, 20.0 * t - 10.0) * wave / 2.0 : Math.Pow(2, -20.0 * t + 10.0) * wave / 2.0 + 1.0);
			case EaseType.easeInOutBounce:
				return t < 0.5f ? (1f - Bounce(1f - 2f * t)) / 2f : (1f + Bounce(2f * t - 1f)) / 2f;
			default:
				return 1f - (float)Math.Pow(2, -10.0 * t);
		}
	}

	/// <summary>Bounces in to 1, each bounce lower than the last.</summary>
	private static float Bounce(float t)
	{
		const float k = 7.5625f, d = 2.75f;
		if (t < 1f / d) return k * t * t;
		if (t < 2f / d) return k * (t -= 1.5f / d) * t + 0.75f;
		if (t < 2.5f / d) return k * (t -= 2.25f / d) * t + 0.9375f;
		return k * (t -= 2.625f / d) * t + 0.984375f;
	}
}

/// <summary>A named path that the scene lays out; GetPath gives its nodes.</summary>
public class iTweenPath : Component
{
	public string pathName;
	public List<Vector3> nodes = new List<Vector3>();

	public static Vector3[] GetPath(string requestedName)
	{
		foreach (GameObject o in Engine.objects)
			if (o.TryGetComponent(out iTweenPath found) && found.pathName == requestedName) return found.nodes.ToArray();
		return null;
	}
}
