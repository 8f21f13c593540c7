// Stand-in for iTween: a plain replacement written for this project. ValueTo and MoveBy run as a
// component on the target, eased with iTween's default curve (easeOutExpo), ending exactly on
// the end value.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	float time, elapsed, from, to, done;
	Vector3 amount;
	string onupdate;
	GameObject onupdatetarget;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Sends the eased value between from and to to onupdatetarget's onupdate method each frame.</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		iTween tween = Add(target, args);
		tween.from = Convert.ToSingle(args["from"]);
		tween.to = Convert.ToSingle(args["to"]);
		tween.onupdate = (string)args["onupdate"];
		tween.onupdatetarget = (GameObject)args["onupdatetarget"] ?? target;
	}

	/// <summary>Moves the target by amount over time.</summary>
	public static void MoveBy(GameObject target, Hashtable args)
	{
		Add(target, args).amount = (Vector3)args["amount"];
	}

	static iTween Add(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.time = Convert.ToSingle(args["time"]);
		return tween;
	}

	void Update()
	{
		elapsed += Engine.deltaTime;
		float t = Math.Min(elapsed / time, 1);
		float eased = t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
		transform.position = transform.position + amount * (eased - done);
		done = eased;
		if (onupdate != null && onupdatetarget != null) onupdatetarget.SendMessage(onupdate, from + (to - from) * eased);
		if (t >= 1) Destroy(this);
	}
}
