// Stand-in for UnityEngine's object model (the engine is not rebuilt here): Object, GameObject,
// Component, Behaviour, MonoBehaviour and Transform, with Unity's SendMessage rules and a
// parent/child hierarchy; reaching a destroyed component throws MissingReferenceException. Engine.cs
// runs the frames around them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's Object, this class does not override == or the bool conversion, so a
	/// destroyed object is only marked by its destroyed flag and does not compare equal to null.
	/// </summary>
	public class Object
	{
		[NonSerialized] string _name;
		[NonSerialized] internal bool destroyed;

		public virtual string name { get => _name; set => _name = value; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			Engine.Instantiate(original, position, rotation);

		public static void Destroy(Object obj) => Engine.Destroy(obj, 0f);

		public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool activeSelf = true;
		[NonSerialized] internal bool prefab;
		[NonSerialized] readonly Transform _transform;

		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws when a tag that is not
		/// defined is set.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			_transform = new Transform();
			Attach(_transform);
			Engine.Register(this);
		}

		public Transform transform => _transform;
		public Collider collider => GetComponent<Collider>();
		public Animation animation => GetComponent<Animation>();
		public Renderer renderer => GetComponent<Renderer>();

		public bool activeInHierarchy =>
			!destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Switching an object on here runs only Awake on behaviours that have not woken; Unity
		/// would also call OnEnable, or OnDisable when switching off, and this stub calls neither.
		/// </summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) Engine.AwakeTree(this);
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component
		{
			var c = (T)Activator.CreateInstance(typeof(T), true);
			Attach(c);
			Engine.AwakeTree(this);
			return c;
		}

		public T GetComponent<T>() where T : class => components.FirstOrDefault(c => c is T && !c.destroyed) as T;

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed);

		public T[] GetComponents<T>() where T : class => components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();

		public void SendMessage(string methodName) => Engine.Send(this, methodName, false, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => Engine.Send(this, methodName, false, null, options);
		public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, true, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => Engine.Send(this, methodName, true, value, options);

		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Engine.FindWithTag(tag);
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject _gameObject;

		public GameObject gameObject
		{
			get => destroyed ? throw new MissingReferenceException(GetType().Name + " has been destroyed") : _gameObject;
			internal set => _gameObject = value;
		}
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Collider collider => gameObject.collider;
		public Animation animation => gameObject.animation;
		public Renderer renderer => gameObject.renderer;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.GetComponent(type);

		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
		public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, options);
		public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => gameObject.SendMessage(methodName, value, options);
	}

	public class Behaviour : Component
	{
		bool _enabled = true;

		/// <summary>
		/// Setting enabled here sends no OnEnable or OnDisable to MonoBehaviours, as Unity would;
		/// switching a behaviour on only runs the internal OnEnabled hook.
		/// </summary>
		public bool enabled
		{
			get => _enabled;
			set
			{
				bool changed = _enabled != value;
				_enabled = value;
				if (changed && value) OnEnabled();
			}
		}

		/// <summary>For stand-ins that react to being switched on, as NGUI's OnEnable does.</summary>
		internal virtual void OnEnabled() { }
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken;
		[NonSerialized] internal bool started;
	}

	public class Transform : Component
	{
		[NonSerialized] Transform _parent;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get => _parent;
			set
			{
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				SetParent(value);
				position = p;
				rotation = r;
				Vector3 ps = _parent == null ? Vector3.one : _parent.lossyScale;
				localScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
			}
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		/// <summary>Moves this transform under another one, keeping its local values.</summary>
		internal void SetParent(Transform value)
		{
			_parent?.children.Remove(this);
			_parent = value;
			value?.children.Add(this);
		}

		static float Div(float a, float b) => b == 0 ? 0 : a / b;

		Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);

		public Vector3 position
		{
			get => _parent == null ? localPosition : _parent.TransformPoint(localPosition);
			set => localPosition = _parent == null ? value : _parent.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => _parent == null ? localRotation : _parent.rotation * localRotation;
			set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
		}

		public Vector3 localEulerAngles
		{
			get => localRotation.eulerAngles;
			set => localRotation = Quaternion.Euler(value);
		}

		public Vector3 forward => rotation * Vector3.forward;

		Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = localRotation * Vector3.Scale(localScale, p) + localPosition;
			return _parent == null ? local : _parent.TransformPoint(local);
		}

		Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 q = (_parent == null ? p : _parent.InverseTransformPoint(p)) - localPosition;
			q = Quaternion.Inverse(localRotation) * q;
			return new Vector3(Div(q.x, localScale.x), Div(q.y, localScale.y), Div(q.z, localScale.z));
		}

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		/// <summary>Moves along this transform's own axes.</summary>
		public void Translate(Vector3 translation) => position = position + TransformDirection(translation);

		/// <summary>Turns about an axis of this transform's own space.</summary>
		public void Rotate(Vector3 axis, float angle) => localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
	}
}
