// Stand-in for the Unity engine's player loop (the engine is not rebuilt here): the scene's
// objects, Awake/Start/Update/LateUpdate, Instantiate and Destroy, SendMessage, trigger contacts
// and level loading. The host (example/) builds scenes and drives the frames through this class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
		static readonly List<(GameObject a, GameObject b)> contacts = new List<(GameObject, GameObject)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool loading;
		static string pendingLevel;

		/// <summary>The scene builders by the names the scripts load.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

		/// <summary>Every line the engine reports (scene loads, URLs, quit, ads, warnings, errors,
		/// exceptions), in order.</summary>
		public static readonly List<string> Lines = new List<string>();

		/// <summary>Called with each reported line as it happens.</summary>
		public static event Action<string> Printed;

		public static string CurrentScene { get; private set; }

		public static void Log(string kind, string text)
		{
			string line = "[" + kind + "] " + text;
			Lines.Add(line);
			Printed?.Invoke(line);
		}

		/// <summary>Active objects of the scene, prefabs left out, in the order they were made.</summary>
		public static IEnumerable<GameObject> Objects => objects.Where(o => !o.prefab && o.activeInHierarchy).ToList();

		/// <summary>Every object of the scene, inactive ones too, prefabs left out.</summary>
		public static IEnumerable<GameObject> SceneObjects => objects.Where(o => !o.prefab).ToList();

		internal static void Register(GameObject go) => objects.Add(go);

		/// <summary>Takes an object and its children out of the scene, as a template to copy.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			go.prefab = true;
			foreach (Transform t in go.transform.children) MakePrefab(t.gameObject);
			return go;
		}

		/// <summary>Clears the scene, time, input and the log, for a new run of the host.</summary>
		public static void Reset()
		{
			foreach (var go in objects) go.destroyed = true;
			objects.Clear();
			destroys.Clear();
			contacts.Clear();
			Lines.Clear();
			pendingLevel = null;
			CurrentScene = null;
			Time.Reset();
			Input.Reset();
		}

		/// <summary>Replaces the scene with the named one at once; Awake runs on its objects.</summary>
		public static bool LoadScene(string name)
		{
			if (!Scenes.TryGetValue(name, out var build))
			{
				Log("error", "Level '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return false;
			}
			foreach (var go in objects) go.destroyed = true;
			objects.Clear();
			destroys.Clear();
			contacts.Clear();
			CurrentScene = name;
			Log("scene", name);
			loading = true;
			try { build(); }
			finally { loading = false; }
			foreach (var go in objects.ToList())
				if (go.transform.parent == null) AwakeTree(go);
			return true;
		}

		internal static void LoadLevel(string name) => pendingLevel = name;

		internal static void AwakeTree(GameObject go)
		{
			if (loading || go.prefab || !go.activeInHierarchy) return;
			foreach (var c in go.components.ToList())
				if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed)
				{
					mb.awoken = true;
					Call(mb, "Awake");
				}
			foreach (var t in go.transform.children.ToList()) AwakeTree(t.gameObject);
		}

		static IEnumerable<MonoBehaviour> Running() =>
			Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled && !b.destroyed).ToList();

		/// <summary>One frame: Start for new behaviours, the physics step (rigidbodies and trigger
		/// stays), Update, LateUpdate, the Destroys that are due, then a level load if one was asked.</summary>
		public static void Step(float dt)
		{
			Time.Advance(dt);
			StartNew();
			foreach (var body in Objects.Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null).ToList())
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			foreach (var (a, b) in contacts.ToList())
			{
				if (!Touching(a, b)) { contacts.Remove((a, b)); continue; }
				Send(a, "OnTriggerStay", true, b.collider, SendMessageOptions.DontRequireReceiver);
				Send(b, "OnTriggerStay", true, a.collider, SendMessageOptions.DontRequireReceiver);
			}
			foreach (var b in Running()) if (b.started && b.enabled && !b.destroyed) Call(b, "Update");
			foreach (var b in Running()) if (b.started && b.enabled && !b.destroyed) Call(b, "LateUpdate");
			Input.EndFrame();
			foreach (var d in destroys.Where(d => d.due <= Time.time).ToList())
			{
				destroys.Remove(d);
				Remove(d.obj);
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadScene(level);
			}
		}

		/// <summary>Start for the behaviours that have not started (ones made since the last frame
		/// start before the physics step gives them any trigger).</summary>
		static void StartNew()
		{
			for (int round = 0; round < 10; round++)
			{
				var fresh = Running().Where(b => !b.started).ToList();
				if (fresh.Count == 0) break;
				foreach (var b in fresh)
				{
					if (b.started || b.destroyed) continue;
					b.started = true;
					Call(b, "Start");
				}
			}
		}

		static bool Touching(GameObject a, GameObject b) =>
			a.activeInHierarchy && b.activeInHierarchy && a.collider != null && a.collider.enabled && b.collider != null && b.collider.enabled;

		/// <summary>The two objects' colliders meet: OnTriggerEnter to each, then OnTriggerStay
		/// every frame while both are there; false (nothing sent) unless both are active with
		/// enabled colliders.</summary>
		public static bool Touch(GameObject a, GameObject b)
		{
			StartNew();
			if (!Touching(a, b)) return false;
			contacts.Add((a, b));
			Send(a, "OnTriggerEnter", true, b.collider, SendMessageOptions.DontRequireReceiver);
			Send(b, "OnTriggerEnter", true, a.collider, SendMessageOptions.DontRequireReceiver);
			return true;
		}

		/// <summary>The two objects' colliders part: OnTriggerExit to each; false (nothing sent)
		/// unless both are active with enabled colliders.</summary>
		public static bool Part(GameObject a, GameObject b)
		{
			StartNew();
			contacts.RemoveAll(c => (c.a == a && c.b == b) || (c.a == b && c.b == a));
			if (!Touching(a, b)) return false;
			Send(a, "OnTriggerExit", true, b.collider, SendMessageOptions.DontRequireReceiver);
			Send(b, "OnTriggerExit", true, a.collider, SendMessageOptions.DontRequireReceiver);
			return true;
		}

		internal static GameObject FindWithTag(string tag) =>
			Objects.LastOrDefault(o => o.tag == tag);

		internal static Collider[] OverlapSphere(Vector3 center, float radius) =>
			Objects.Select(o => o.collider)
				.Where(c => c != null && c.enabled && Vector3.Distance(center, c.transform.position) <= radius)
				.ToArray();

		internal static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			destroys.Add((obj, Time.time + t));
		}

		static void Remove(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (var t in go.transform.children.ToList()) Remove(t.gameObject);
				go.transform.SetParent(null);
				go.destroyed = true;
				foreach (var c in go.components) c.destroyed = true;
				objects.Remove(go);
				contacts.RemoveAll(c => c.a == go || c.b == go);
			}
			else if (obj is Component c)
			{
				c.destroyed = true;
				c._gameObject.components.Remove(c);
			}
		}

		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var copy = CloneTree(source, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map.ToList())
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			AwakeTree(copy);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.activeSelf = source.activeSelf;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (var c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				var nc = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.Attach(nc);
				map[c] = nc;
			}
			foreach (var child in source.transform.children)
				CloneTree(child.gameObject, map).transform.SetParent(copy.transform);
			return copy;
		}

		static readonly Assembly stubs = typeof(Engine).Assembly;

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (var type = from.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized || f.IsInitOnly || !(f.IsPublic || type.Assembly == stubs)) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (value is Array a)
			{
				var b = (Array)a.Clone();
				for (int i = 0; i < b.Length; i++) b.SetValue(Remap(a.GetValue(i), map), i);
				return b;
			}
			return value;
		}

		static MethodInfo Find(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var m)) return m;
			for (var t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			return methods[(type, name)] = m;
		}

		static void Call(MonoBehaviour b, string name)
		{
			var m = Find(b.GetType(), name);
			if (m != null && m.GetParameters().Length == 0) Invoke(b, m, Array.Empty<object>());
		}

		static void Invoke(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try { m.Invoke(b, args); }
			catch (TargetInvocationException e)
			{
				var inner = e.InnerException;
				Log("exception", inner.GetType().Name + ": " + inner.Message + " (" + b.GetType().Name + "." + m.Name + ")\n" + inner.StackTrace);
			}
		}

		/// <summary>Unity's SendMessage: every MonoBehaviour of an active object that has the method,
		/// disabled ones too. A method without a parameter takes a message with a value; one with a
		/// parameter takes only a value of its type.</summary>
		internal static void Send(GameObject go, string name, bool hasValue, object value, SendMessageOptions options)
		{
			int receivers = 0;
			if (go.activeInHierarchy)
				foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
				{
					if (b.destroyed) continue;
					var m = Find(b.GetType(), name);
					if (m == null) continue;
					receivers++;
					var ps = m.GetParameters();
					if (ps.Length == 0) { Invoke(b, m, Array.Empty<object>()); continue; }
					var type = ps[0].ParameterType;
					bool fits = hasValue && (value == null ? !type.IsValueType : type.IsInstanceOfType(value));
					if (fits) Invoke(b, m, new[] { value });
					else Log("error", "Failed to call function " + name + " of class " + b.GetType().Name + ": it takes " + type.Name
						+ (hasValue ? ", not " + (value?.GetType().Name ?? "null") : " and no value was sent"));
				}
			if (receivers == 0 && options == SendMessageOptions.RequireReceiver)
				Log("error", "SendMessage " + name + " has no receiver!");
		}
	}
}
