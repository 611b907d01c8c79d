// Stand-in for the rest of UnityEngine that the scripts call (the engine is not rebuilt here):
// Time, Random, Input, Application, Screen, Physics, Debug, and the plain components (colliders,
// rigidbody, renderer, animation, audio, particles, camera). Each keeps only the state the scripts
// read back; nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale { get; set; } = 1f;
		/// <summary>The frame's step before timeScale, for tweens that ignore it.</summary>
		public static float unscaledDeltaTime { get; private set; }

		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}

		internal static void Reset()
		{
			time = 0;
			deltaTime = 0;
			unscaledDeltaTime = 0;
			timeScale = 1f;
		}
	}

	public static class Random
	{
		static System.Random rng = new System.Random();

		/// <summary>Seeds the generator, so that a run can be repeated.</summary>
		public static void InitState(int seed) => rng = new System.Random(seed);

		/// <summary>An int from min up to max, max excluded; min when the range is empty.</summary>
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);

		/// <summary>A float from min to max, both included.</summary>
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
	}

	public enum KeyCode { A, C, H, S, V, Escape, LeftArrow, RightArrow }

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);

		/// <summary>For the host: a key goes down (held until it comes up) or comes up.</summary>
		public static void SetKey(KeyCode key, bool isDown)
		{
			if (isDown) { held.Add(key); down.Add(key); }
			else { held.Remove(key); up.Add(key); }
		}

		internal static void EndFrame() { down.Clear(); up.Clear(); }

		internal static void Reset() { held.Clear(); EndFrame(); }
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.Android;

		/// <summary>Takes effect after the frame: the scene goes and the named one is built.</summary>
		public static void LoadLevel(string name) => Engine.LoadLevel(name);

		public static void Quit() => Engine.Log("quit", "the game quits");

		public static void OpenURL(string url) => Engine.Log("url", url);
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 800;
	}

	public static class Physics
	{
		/// <summary>The enabled colliders of active scene objects whose position lies within the radius.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius) => Engine.OverlapSphere(position, radius);
	}

	public static class Debug
	{
		public static void LogWarning(object message) => Engine.Log("warning", message?.ToString());
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider { }

	public class Rigidbody : Component
	{
		/// <summary>Moves the object by this much every second.</summary>
		public Vector3 velocity;
	}

	public class Renderer : Behaviour { }

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		[NonSerialized] Dictionary<string, AnimationState> states;
		/// <summary>The clip last started.</summary>
		public string clip;
		/// <summary>The clip a cross-fade fades out, playing until fadeEnd.</summary>
		[NonSerialized] string fading;
		[NonSerialized] float fadeEnd;

		public void Play(string animation)
		{
			clip = animation;
			fading = null;
		}

		/// <summary>Fades the playing clip out over 0.3 s; nothing changes if the clip is already playing.</summary>
		public void CrossFade(string animation)
		{
			if (clip == animation) return;
			fading = clip;
			fadeEnd = Time.time + 0.3f;
			clip = animation;
		}

		public bool IsPlaying(string animation) => clip == animation || (fading == animation && Time.time < fadeEnd);

		public AnimationState this[string name]
		{
			get
			{
				states ??= new Dictionary<string, AnimationState>();
				if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState();
				return s;
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool isPlaying;

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void Pause() => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		/// <summary>Seconds one play lasts before the system stops by itself.</summary>
		public float duration = 5f;
		float startTime = float.NegativeInfinity;

		public void Play() => startTime = Time.time;
		public void Stop() => startTime = float.NegativeInfinity;
		public bool isStopped => Time.time >= startTime + duration;
	}

	public class Camera : Behaviour
	{
		public float aspect = 1.6f;
	}

	public class Texture2D : Object
	{
		public Texture2D(string name) { this.name = name; }
	}

	public class Material : Object
	{
		public Material(string name) { this.name = name; }
	}
}
