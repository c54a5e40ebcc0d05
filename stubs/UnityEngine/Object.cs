// Stand-in for the Unity engine: objects, components, transforms and messages by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class HideInInspector : Attribute { }

	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;
		internal virtual bool Gone => destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.Gone, bn = b is null || b.Gone;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => this == o as Object;
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		public static Object Instantiate(Object original) => Clone(original);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = Clone(original);
			var t = copy is GameObject g ? g.transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj) => Engine.Destroy(obj, 0);
		public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);

		public static T[] FindObjectsOfType<T>() where T : Object =>
			Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

		/// <summary>Deep-copies the object's GameObject with its children and components; references inside the copy
		/// to parts of the original point at the copy's parts, as Unity's Instantiate does.</summary>
		static Object Clone(Object original)
		{
			var src = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var root = CloneTree(src, null, map);
			root.name = src.name + "(Clone)";
			foreach (var copy in map.Values.OfType<MonoBehaviour>())
				for (var type = copy.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
					foreach (var f in type.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					{
						var v = f.GetValue(copy);
						if (v is Object o && map.TryGetValue(o, out var n)) f.SetValue(copy, n);
						else if (v is Array a && a.OfType<Object>().Any(map.ContainsKey))
						{
							var b = (Array)a.Clone();
							for (int i = 0; i < b.Length; i++)
								if (b.GetValue(i) is Object e && map.TryGetValue(e, out var m)) b.SetValue(m, i);
							f.SetValue(copy, b);
						}
					}
			if (!Engine.building && root.activeInHierarchy) Engine.Wake(root);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name) { tag = src.tag };
			g.active = src.active;
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.parent = parent;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			foreach (var c in src.components.Where(c => c is not Transform))
			{
				// MemberwiseClone copies every field, private ones too, and leaves lists and other
				// non-Object references shared with the original, unlike Unity's Instantiate,
				// which copies serialized lists by value.
				var k = (Component)c.MemberwiseClone();
				k.go = g;
				k.Cloned();
				g.components.Add(k);
				map[c] = k;
			}
			foreach (var child in src.transform.children.ToArray()) CloneTree(child.gameObject, g.transform, map);
			return g;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { go = this };
			components.Add(transform);
			Engine.Objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !Gone && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
			// Only Awake is sent, and only to scripts not yet woken; unlike Unity, neither this
			// nor SetActive(false) sends OnEnable or OnDisable.
			if (value && !Engine.building && activeInHierarchy) Engine.Wake(this);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy) return default;
			var own = GetComponent<T>();
			if (own != null) return own;
			foreach (var c in transform.children)
			{
				var found = c.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { go = this };
			components.Add(c);
			if (!Engine.building && activeInHierarchy) Engine.Wake(this);
			return c;
		}

		public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool found = false;
			foreach (var c in components.OfType<MonoBehaviour>().ToArray()) found |= Engine.Call(c, methodName, value);
			if (!found && options == SendMessageOptions.RequireReceiver)
				Debug.LogError($"SendMessage {methodName} has no receiver!");
		}

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			bool found = false;
			for (var t = transform; t != null; t = t.parent)
				foreach (var c in t.gameObject.components.OfType<MonoBehaviour>().ToArray()) found |= Engine.Call(c, methodName, value);
			if (!found && options == SendMessageOptions.RequireReceiver)
				Debug.LogError($"SendMessage {methodName} has no receiver!");
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal override bool Gone => destroyed || go == null || go.destroyed;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public override string name { get => go.name; set => go.name = value; }
		public T GetComponent<T>() => go.GetComponent<T>();
		public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
		public void SendMessage(string methodName) => go.SendMessage(methodName);
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) => go.SendMessageUpwards(methodName, value, options);
		internal virtual void Cloned() { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class YieldInstruction { }
	public class Coroutine : YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal override void Cloned() { awoken = started = false; }
		public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
		public Coroutine StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); return new Coroutine(); }
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get => parentTransform;
			// The local position is kept, so the world position moves with the new parent, unlike
			// assigning Unity's Transform.parent, which keeps the world position.
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}

		public Vector3 position
		{
			// Only the parent's position is added: its rotation does not turn the child's offset,
			// unlike Unity, which rotates and scales localPosition by its parents.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : new Quaternion(-parent.rotation.x, -parent.rotation.y, -parent.rotation.z, parent.rotation.w) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
	}
}
