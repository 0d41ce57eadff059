// Stand-in for the iTween animation plug-in: Hash, MoveTo and RotateTo as the game calls them, run by the engine's frame loop in game time.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Moves or turns an object at a constant rate over time seconds after delay, either straight to
/// the x, y and z targets or leg by leg along path, then sends oncomplete; this stub reads no
/// easetype, while iTween eases by default.
/// </summary>
public class iTween : MonoBehaviour
{
	Hashtable args;
	bool rotate;
	bool local;
	float time = 1f;
	float delay;
	float elapsed;
	bool begun;
	bool ended;
	Vector3 from;
	Vector3 to;
	Vector3[] path;

	/// <summary>The name and value pairs as a Hashtable.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, false);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, args, true);
	}

	static void Launch(GameObject target, Hashtable args, bool rotate)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.rotate = rotate;
		tween.local = args.Contains("islocal") && (bool)args["islocal"];
		if (args.Contains("time")) tween.time = Convert.ToSingle(args["time"]);
		if (args.Contains("delay")) tween.delay = Convert.ToSingle(args["delay"]);
		tween.path = args["path"] as Vector3[];
	}

	Vector3 Value
	{
		get
		{
			if (rotate) return local ? transform.localEulerAngles : transform.eulerAngles;
			return local ? transform.localPosition : transform.position;
		}
		set
		{
			if (rotate && local) transform.localEulerAngles = value;
			else if (rotate) transform.eulerAngles = value;
			else if (local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	/// <summary>The target on an axis that args names, else the start; an angle takes the shorter way.</summary>
	float Target(string axis, float start)
	{
		if (!args.Contains(axis)) return start;
		float target = Convert.ToSingle(args[axis]);
		return rotate ? start + ((target - start) % 360 + 540) % 360 - 180 : target;
	}

	Vector3 At(float t)
	{
		if (path == null) return from + (to - from) * t;
		float leg = Math.Min(t * path.Length, path.Length - 1e-4f);
		int i = (int)leg;
		Vector3 start = i == 0 ? from : path[i - 1];
		return start + (path[i] - start) * (leg - i);
	}

	void Update()
	{
		if (ended) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun)
		{
			begun = true;
			from = Value;
			to = new Vector3(Target("x", from.x), Target("y", from.y), Target("z", from.z));
		}
		float t = Math.Min(1f, (elapsed - delay) / time);
		Value = t < 1 ? At(t) : path == null ? to : path[path.Length - 1];
		if (t < 1) return;
		ended = true;
		if (args.Contains("oncomplete"))
		{
			GameObject receiver = args["oncompletetarget"] as GameObject;
			(receiver ?? gameObject).SendMessage((string)args["oncomplete"]);
		}
	}
}
