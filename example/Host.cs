// The engine's part of the game: builds the scenes in code on the stand-ins, delivers taps, keys
// and contacts, steps frames at 30 a second and prints what a player would see.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Wraps the static Engine for one run; each new Host becomes the one that receives the engine's
/// printed lines, and every Host shares the engine's single scene.
/// </summary>
public class Host
{
	/// <summary>
	/// Seconds per frame. Wait turns seconds into a whole number of frames, so 1 s gives 30 steps
	/// and 0.1 s gives 3.
	/// </summary>
	public const float Frame = 1f / 30f;

	/// <summary>
	/// The latest Host. The Printed handler reads it at call time, so lines always go to the newest
	/// host.
	/// </summary>
	static Host current;
	readonly Action<string> print;

	/// <summary>Everything the host has printed, in order.</summary>
	public readonly List<string> Output = new List<string>();

	/// <summary>A new run: the scene and time cleared, PlayerPrefs read from prefsFile (or the
	/// default file when null).</summary>
	public Host(Action<string> print = null, string prefsFile = null)
	{
		this.print = print;
		// The handler is added only while no host exists yet, so building more hosts never adds a
		// second handler.
		if (current == null) Engine.Printed += line => current.Write(line);
		current = this;
		// Runs before the prefs file and scene table are set, so the old scene, time, input and
		// log never leak into the new run.
		Engine.Reset();
		if (prefsFile != null) PlayerPrefs.Use(prefsFile);
		Engine.Scenes.Clear();
		Engine.Scenes["inventory"] = Scenes.Inventory;
		Engine.Scenes["init"] = Scenes.Init;
		Engine.Scenes["menu"] = Scenes.Menu;
		Engine.Scenes["level"] = Scenes.Level;
		Engine.Scenes["levelTut"] = Scenes.LevelTut;
		Engine.Scenes["tutorialiPad"] = Scenes.LevelTut;
	}

	void Write(string line)
	{
		Output.Add(line);
		print?.Invoke(line);
	}

	/// <summary>
	/// Loads the scene and runs Awake at once; Start methods wait for the first Step.
	/// </summary>
	public void Start(string scene) => Engine.LoadScene(scene);

	public void Step() => Engine.Step(Frame);

	public void Wait(float seconds)
	{
		for (int i = 0, n = (int)Math.Round(seconds / Frame); i < n; i++) Step();
	}

	/// <summary>The active scene object of that name; NAME#2 is the second one.</summary>
	public GameObject Find(string spec) => Named(spec, Engine.Objects);

	/// <summary>
	/// With "Zombie#2" the index is 1, so one match is skipped. With no suffix or an unparsable
	/// one, the index is 0 and the first match is taken.
	/// </summary>
	static GameObject Named(string spec, IEnumerable<GameObject> objects)
	{
		var parts = spec.Split('#');
		int index = parts.Length > 1 && int.TryParse(parts[1], out var i) ? i - 1 : 0;
		return objects.Where(o => o.name == parts[0]).Skip(index).FirstOrDefault();
	}

	/// <summary>
	/// Returns null, after logging why, unless the object is active and has an enabled collider.
	/// </summary>
	GameObject Tappable(string name)
	{
		var go = Find(name);
		if (go == null) Engine.Log("error", "no active object " + name);
		else if (go.collider == null || !go.collider.enabled) { Engine.Log("error", name + " takes no tap (no enabled collider)"); go = null; }
		return go;
	}

	/// <summary>Runs one command line; false for an unknown command.</summary>
	public bool Run(string line)
	{
		// A blank line steps no frame.
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		GameObject a, b;
		switch (w[0])
		{
			case "tap":
				a = Find(w[1]);
				// Worked out before the hold, because the press can disable the collider or
				// replace the scene.
				bool pressed = a != null && a.collider != null && a.collider.enabled;
				Run("hold " + w[1]);
				// The finger comes up on N only if N took the press and is still there (a press
				// may load another scene).
				if (pressed && a.activeInHierarchy) Run("release " + w[1]);
				else Step();
				return true;
			case "hold":
				// Only the press checks for an enabled collider. A release uses Find, so it still
				// reaches an object whose collider the press switched off.
				if ((a = Tappable(w[1])) != null) a.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
				Step();
				return true;
			case "release":
				if ((a = Find(w[1])) != null)
				{
					a.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
					a.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
				}
				else Engine.Log("error", "no active object " + w[1]);
				Step();
				return true;
			case "key":
			case "keyup":
				// An unknown key name logs an error and steps no frame.
				if (!Enum.TryParse<KeyCode>(w[1], out var key)) { Engine.Log("error", "unknown key " + w[1]); return true; }
				Input.SetKey(key, w[0] == "key");
				Step();
				return true;
			case "wait":
				// Parsed with the invariant culture, so "0.5" means half a second under any
				// locale.
				Wait(float.Parse(w[1], CultureInfo.InvariantCulture));
				return true;
			case "touch":
			case "part":
				a = Find(w[1]);
				b = Find(w[2]);
				// When both objects are missing, only the first name is logged.
				if (a == null || b == null) Engine.Log("error", "no active object " + (a == null ? w[1] : w[2]));
				else if (!(w[0] == "touch" ? Engine.Touch(a, b) : Engine.Part(a, b)))
					Engine.Log("error", w[1] + " and " + w[2] + " don't meet (both must be active with an enabled collider)");
				return true;
			case "show":
				if (w.Length > 1) ShowObject(w[1]);
				else Show();
				return true;
			case "prefs":
				foreach (var p in PlayerPrefs.All()) Write(p);
				return true;
			default:
				Engine.Log("error", "unknown command " + w[0]);
				return false;
		}
	}

	/// <summary>Every active label's text, slider's value and checkbox's state, by object name.</summary>
	void Show()
	{
		foreach (var go in Engine.Objects)
			foreach (var c in go.GetComponents<Component>())
			{
				// Only enabled labels are printed; sliders and checkboxes are printed whether
				// enabled or not.
				if (c is UILabel l && l.enabled) Write(go.name + ": " + l.text);
				else if (c is UISlider s) Write(go.name + ": " + Format(s.sliderValue));
				else if (c is UICheckbox x) Write(go.name + ": " + (x.isChecked ? "checked" : "unchecked"));
			}
	}

	void ShowObject(string name)
	{
		// Falls back to inactive scene objects, so show can reach hidden objects that taps cannot.
		var go = Find(name) ?? Named(name, Engine.SceneObjects);
		if (go == null) { Engine.Log("error", "no object " + name); return; }
		Write(go.name + " at " + go.transform.position + (go.activeInHierarchy ? ", active" : ", inactive") + ", tag " + go.tag
			+ ", children " + Format(Enumerable.Range(0, go.transform.childCount).Select(i => go.transform.GetChild(i).gameObject)));
		foreach (var c in go.GetComponents<Component>())
		{
			var values = new List<string>();
			// Walks from the concrete type up to its base types and stops before Component. As a
			// result, base members such as name or tag are left out.
			for (var t = c.GetType(); t != typeof(Component) && t != typeof(UnityEngine.Object); t = t.BaseType)
			{
				foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					values.Add(f.Name + "=" + Format(f.GetValue(c)));
				foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (p.GetIndexParameters().Length == 0 && p.CanRead) values.Add(p.Name + "=" + Format(p.GetValue(c)));
			}
			Write("  " + c.GetType().Name + ": " + string.Join(", ", values));
		}
	}

	/// <summary>
	/// Order matters. string comes before IEnumerable so text is not split into characters, and
	/// IDictionary comes before IEnumerable so keys stay paired with values. A float prints up to
	/// three decimals, so 1/3 shows as "0.333".
	/// </summary>
	static string Format(object v) => v switch
	{
		null => "null",
		float f => f.ToString("0.###", CultureInfo.InvariantCulture),
		Quaternion q => q.eulerAngles.ToString(),
		string s => s,
		UnityEngine.Object o => o.name,
		IDictionary d => "{" + string.Join(", ", d.Keys.Cast<object>().Select(k => k + ": " + Format(d[k]))) + "}",
		IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]",
		_ => v.ToString(),
	};
}
