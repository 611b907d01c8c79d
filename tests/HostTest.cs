using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh host for each test, with its own PlayerPrefs file, a fixed seed and the
/// default screen.</summary>
public abstract class HostTest : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
	protected readonly Host host;

	protected HostTest()
	{
		Screen.width = 1280;
		Screen.height = 800;
		UnityEngine.Random.InitState(1);
		host = new Host(null, prefs);
	}

	protected void Run(params string[] commands)
	{
		foreach (var c in commands) Assert.True(host.Run(c), c);
	}

	/// <summary>A saved game as a player's starts: the menu ran once (its first-launch defaults are
	/// stored) after the init scene stored device type 3.</summary>
	protected void MenuRan()
	{
		host.Start("menu");
		host.Step();
		PlayerPrefs.SetInt("deviceType", 3);
	}

	protected GameObject Obj(string name) => host.Find(name) ?? throw new Xunit.Sdk.XunitException("no active object " + name);

	protected T Get<T>(string name) where T : class => Obj(name).GetComponent<T>();

	/// <summary>The character of a level or tutorial run, and its game control.</summary>
	protected static PlayerControl Player => GameObject.FindWithTag("Player").GetComponent<PlayerControl>();
	protected MyGameControl Game => Get<MyGameControl>("GameControl");

	/// <summary>A message to a script, as the game's own scripts send them.</summary>
	protected void Send(string obj, string method, object value) => Obj(obj).SendMessage(method, value);

	protected string Text(string name) => Get<UILabel>(name).text;

	/// <summary>The errors and exceptions printed so far.</summary>
	protected string[] Errors => host.Output.Where(l => l.StartsWith("[error]") || l.StartsWith("[exception]")).ToArray();

	public void Dispose() => File.Delete(prefs);
}
