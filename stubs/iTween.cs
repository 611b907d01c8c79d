// Stand-in for iTween, a tweening library that no registry serves (not rebuilt here): MoveTo and
// ShakePosition as a component on the moved object, on a linear curve.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutQuart, easeOutQuart, easeOutQuint, easeInOutBack, easeInOutElastic }

	Hashtable args;
	bool shake, begun;
	float elapsed;
	Vector3 from;

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	/// <summary>Moves the object's "x" and "y" (local with "islocal") to the given values over
	/// "time" seconds after "delay".</summary>
	public static void MoveTo(GameObject target, Hashtable args) => Add(target, args, false);

	/// <summary>Shakes the object by up to "x" and "y" for "time" seconds, then puts it back.</summary>
	public static void ShakePosition(GameObject target, Hashtable args) => Add(target, args, true);

	static void Add(GameObject target, Hashtable args, bool shake)
	{
		var t = target.AddComponent<iTween>();
		t.args = args;
		t.shake = shake;
	}

	float Number(string key) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0f;
	bool Flag(string key) => args.ContainsKey(key) && (bool)args[key];

	Vector3 Position
	{
		get => Flag("islocal") ? transform.localPosition : transform.position;
		set { if (Flag("islocal")) transform.localPosition = value; else transform.position = value; }
	}

	void Update()
	{
		elapsed += Flag("ignoretimescale") ? Time.unscaledDeltaTime : Time.deltaTime;
		float run = elapsed - Number("delay");
		if (run < 0) return;
		if (!begun) { from = Position; begun = true; }
		float time = Number("time");
		float p = time <= 0 ? 1f : Math.Min(1f, run / time);
		Vector3 v = from;
		if (shake)
		{
			if (p < 1f)
			{
				if (args.ContainsKey("x")) v.x += UnityEngine.Random.Range(-1f, 1f) * Number("x");
				if (args.ContainsKey("y")) v.y += UnityEngine.Random.Range(-1f, 1f) * Number("y");
			}
		}
		else
		{
			if (args.ContainsKey("x")) v.x += (Number("x") - from.x) * p;
			if (args.ContainsKey("y")) v.y += (Number("y") - from.y) * p;
		}
		Position = v;
		if (p >= 1f) Destroy(this);
	}
}
