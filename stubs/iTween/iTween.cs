// Stand-in for the iTween plug-in: a small working replacement with the calls and keys the game uses.
// A tween moves, scales or rotates a transform over game time with its ease (after its delay), then
// sends its oncomplete message to its target (default: the tweened object). A new tween of a kind
// replaces the running one of that kind on the object; Stop ends them all without completing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		linear, easeInSine, easeOutSine, easeInOutSine, easeInQuad, easeOutQuad, easeInOutQuad, easeOutQuart,
		easeOutExpo, easeOutCirc, easeInBack, easeOutBack
	}

	static readonly List<iTween> running = new List<iTween>();

	readonly GameObject target;
	readonly string kind;
	readonly Hashtable args;
	readonly float duration, delay;
	readonly EaseType ease;
	readonly bool local, pingPong, loop;
	float elapsed;
	bool begun;
	Vector3 from, to;
	Vector3[] path;

	internal static void Reset() { running.Clear(); }

	iTween(GameObject target, string kind, Hashtable args)
	{
		this.target = target;
		this.kind = kind;
		this.args = args;
		// iTween also accepts "speed" in place of "time"; this stub never reads it, so such a
		// tween lasts the default of one second.
		duration = Number("time", 1);
		delay = Number("delay", 0);
		ease = args["easetype"] is EaseType e ? e : Parse(args["easetype"] as string);
		local = args["islocal"] is bool b && b;
		string loopType = (args["looptype"] as string ?? "").ToLowerInvariant();
		pingPong = loopType == "pingpong";
		loop = loopType == "loop";
	}

	static EaseType Parse(string name)
	{
		EaseType e;
		return name != null && Enum.TryParse(name, true, out e) ? e : EaseType.easeOutExpo;
	}

	float Number(string key, float fallback)
	{
		return args.ContainsKey(key) && args[key] != null ? Convert.ToSingle(args[key]) : fallback;
	}

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, "rotateadd", args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }

	public static void Stop(GameObject target)
	{
		running.RemoveAll(t => t.target == (object)target);
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		string group = kind == "rotateadd" ? "rotate" : kind;
		running.RemoveAll(t => t.target == (object)target && (t.kind == "rotateadd" ? "rotate" : t.kind) == group);
		running.Add(new iTween(target, kind, args));
	}

	/// <summary>Steps every running tween by the frame's game time (the engine calls it after the coroutines).</summary>
	internal static void StepAll(float deltaTime)
	{
		foreach (iTween t in running.ToList())
		{
			if (!running.Contains(t)) continue;
			if (!t.target) { running.Remove(t); continue; }
			t.Step(deltaTime);
		}
	}

	Vector3 Current
	{
		get
		{
			Transform tr = target.transform;
			switch (kind)
			{
				case "scale": return tr.localScale;
				case "rotate": case "rotateadd": return (local ? tr.localRotation : tr.rotation).eulerAngles;
				default: return local ? tr.localPosition : tr.position;
			}
		}
		set
		{
			Transform tr = target.transform;
			switch (kind)
			{
				case "scale": tr.localScale = value; break;
				case "rotate":
				case "rotateadd":
					Quaternion q = Quaternion.Euler(value.x, value.y, value.z);
					if (local) tr.localRotation = q; else tr.rotation = q;
					break;
				default: if (local) tr.localPosition = value; else tr.position = value; break;
			}
		}
	}

	void Begin()
	{
		begun = true;
		from = Current;
		Vector3 whole = args["position"] is Vector3 p ? p : args[kind == "scale" ? "scale" : "rotation"] is Vector3 r ? r : from;
		if (kind == "rotateadd" || kind == "shake") whole = Vector3.zero;
		to = new Vector3(Number("x", whole.x), Number("y", whole.y), Number("z", whole.z));
		if (kind == "rotate") to = new Vector3(Nearest(from.x, to.x), Nearest(from.y, to.y), Nearest(from.z, to.z));
		if (kind == "rotateadd") to = from + to;
		path = kind == "move" && args.ContainsKey("path") ? (args["path"] as Vector3[] ?? new Vector3[0]) : null;
		if (path != null) to = path.Length > 0 ? path[path.Length - 1] : from;
		Send("onstart", "onstarttarget");
	}

	static float Nearest(float from, float to)
	{
		return from + (((to - from) % 360 + 540) % 360 - 180);
	}

	void Step(float deltaTime)
	{
		elapsed += deltaTime;
		if (elapsed < delay) return;
		if (!begun) Begin();
		float t = duration <= 0 ? 1 : Math.Min(1, (elapsed - delay) / duration);
		if (kind == "shake")
		{
			Current = t >= 1 ? from : from + new Vector3(Swing(to.x), Swing(to.y), Swing(to.z)) * (1 - t);
		}
		else if (path != null && path.Length > 1)
		{
			// iTween follows a smooth curve through the path nodes; this stub moves in straight
			// segments between them, with the ease spread over the whole path.
			float e = Ease(ease, t) * (path.Length - 1);
			int i = Math.Min((int)e, path.Length - 2);
			Current = Vector3.Lerp(path[i], path[i + 1], e - i);
		}
		else Current = from + (to - from) * Ease(ease, t);
		if (t < 1) return;
		if (pingPong || loop)
		{
			elapsed = delay;
			if (pingPong) { Vector3 x = from; from = to; to = x; }
			else Current = from;
			return;
		}
		running.Remove(this);
		Send("oncomplete", "oncompletetarget");
	}

	static float Swing(float amount) { return UnityEngine.Random.Range(-amount, amount); }

	void Send(string key, string targetKey)
	{
		string method = args[key] as string;
		if (method == null) return;
		GameObject receiver = args[targetKey] as GameObject ?? target;
		if (receiver) Engine.SendMessage(receiver, method, args[key + "params"]);
	}

	static float Ease(EaseType e, float t)
	{
		const float s = 1.70158f;
		switch (e)
		{
			case EaseType.linear: return t;
			case EaseType.easeInSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
			case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeInOutSine: return (float)(1 - Math.Cos(t * Math.PI)) / 2;
			case EaseType.easeInQuad: return t * t;
			case EaseType.easeOutQuad: return t * (2 - t);
			case EaseType.easeInOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
			case EaseType.easeOutQuart: return 1 - (float)Math.Pow(1 - t, 4);
			case EaseType.easeOutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
			case EaseType.easeOutCirc: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
			case EaseType.easeInBack: return t * t * ((s + 1) * t - s);
			case EaseType.easeOutBack: return 1 + (t - 1) * (t - 1) * ((s + 1) * (t - 1) + s);
			default: return t;
		}
	}
}

/// <summary>Stand-in for iTween's editor paths: paths are scene data, which is not here, so no name has nodes.</summary>
public class iTweenPath : MonoBehaviour
{
	public static Vector3[] GetPath(string requestedName) { return null; }
}
