// Building blocks for the scenes: named objects, buttons, labels and prefabs (art is an empty
// named placeholder).
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>A named object, under parent when one is given.</summary>
	public static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>Adds a component and sets its inspector values.</summary>
	public static T Add<T>(this GameObject go, Action<T> set = null) where T : Component
	{
		var c = go.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	/// <summary>An object with an enabled collider, so that it takes taps.</summary>
	public static GameObject Button(string name, GameObject parent = null)
	{
		var go = Obj(name, parent);
		go.Add<BoxCollider>();
		return go;
	}

	public static UILabel Label(string name, string text = "", GameObject parent = null) =>
		Obj(name, parent).Add<UILabel>(l => l.text = text);
}
