// Stand-in for iTween (the tweening library): MoveTo, ScaleTo and FadeTo with the keys x, y, z,
// time, delay, islocal, easetype and alpha. A tween waits its delay in game time, takes its start
// value then, follows its ease curve and lands exactly on the target; one that starts ends any
// running tween of the same kind on that object.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	public enum EaseType { easeOutSine, easeOutBounce }

	static List<iTween> tweens = new List<iTween>();

	GameObject target;
	string kind;
	Hashtable args;
	float startAt;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Add(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Add(target, "scale", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Add(target, "fade", args); }

	static void Add(GameObject target, string kind, Hashtable args)
	{
		tweens.Add(new iTween { target = target, kind = kind, args = args, startAt = Time.time + Number(args, "delay", 0) });
	}

	static float Number(Hashtable args, string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	internal static void Clear() { tweens.Clear(); }

	internal static void Step()
	{
		foreach (iTween t in tweens.ToArray())
		{
			if (!tweens.Contains(t) || Time.time < t.startAt) continue;
			if (!t.running)
			{
				tweens.RemoveAll(o => o.running && o.target == t.target && o.kind == t.kind);
				t.running = true;
				t.from = t.Value();
				t.to = new Vector3(Number(t.args, t.kind == "fade" ? "alpha" : "x", t.from.x), Number(t.args, "y", t.from.y), Number(t.args, "z", t.from.z));
				if (t.kind == "fade") t.to.y = t.from.y;
			}
			float time = Number(t.args, "time", 1);
			float p = time <= 0 ? 1 : Math.Min(1, (Time.time - t.startAt) / time);
			// A tween whose table lacks "easetype" fails here, because the null cast to EaseType
			// throws. Real iTween falls back to its default ease instead.
			t.Apply(p >= 1 ? t.to : t.from + (t.to - t.from) * Ease((EaseType)t.args["easetype"], p));
			if (p >= 1) tweens.Remove(t);
		}
	}

	static float Ease(EaseType ease, float p)
	{
		if (ease == EaseType.easeOutSine) return (float)Math.Sin(p * Math.PI / 2);
		if (p < 1 / 2.75f) return 7.5625f * p * p;
		if (p < 2 / 2.75f) { p -= 1.5f / 2.75f; return 7.5625f * p * p + 0.75f; }
		if (p < 2.5f / 2.75f) { p -= 2.25f / 2.75f; return 7.5625f * p * p + 0.9375f; }
		p -= 2.625f / 2.75f;
		return 7.5625f * p * p + 0.984375f;
	}

	bool Local { get { return args.ContainsKey("islocal") && (bool)args["islocal"]; } }

	Vector3 Value()
	{
		if (kind == "scale") return target.transform.localScale;
		if (kind == "fade") return target.guiTexture == null ? Vector3.zero : new Vector3(target.guiTexture.color.a, 0, 0);
		return Local ? target.transform.localPosition : target.transform.position;
	}

	void Apply(Vector3 value)
	{
		if (kind == "scale") target.transform.localScale = value;
		else if (kind == "fade") { if (target.guiTexture != null) target.guiTexture.color.a = value.x; }
		else if (Local) target.transform.localPosition = value;
		else target.transform.position = value;
	}
}
