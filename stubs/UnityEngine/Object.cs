// Stand-in for Unity's Object, GameObject and Component: names, the bool test (false when null or
// destroyed), Destroy at the end of the frame, Instantiate as a copy of the hierarchy with fields
// copied, Find by name or path among active objects, tags, SetActive and SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		internal bool destroyed;
		string _name;
		public virtual string name { get => _name; set => _name = value; }

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object u ? this == u : o == null && !this;
		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		public override string ToString() => name;

		public static void Destroy(Object o) { if (o) Host.destroyQueue.Add(o); }
		public static void Destroy(Object o, float t)
		{
			if (!o) return;
			if (t <= 0f) { Destroy(o); return; }
			Host.timers.Add(new Host.Timer { at = Time.time + t, action = () => Destroy(o) });
		}
		public static void DestroyImmediate(Object o) { if (o) o.DestroyNow(); }
		internal virtual void DestroyNow() { destroyed = true; }

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			// Marks the root of whatever object is passed, child or not; Unity applies
			// DontDestroyOnLoad only to a root object or a component on one, and only warns for a
			// child.
			if (go) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object Instantiate(Object original) => Clone(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, position, rotation);
		public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, null);

		static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null) throw new ArgumentException("Instantiate: nothing to copy");
			var map = new Dictionary<object, object>();
			GameObject copy = src.CloneTree(map, null);
			foreach (var c in map.Values.OfType<Component>()) c.Remap(map);
			copy.name = src.name + "(Clone)";
			copy.transform.position = position ?? src.transform.position;
			copy.transform.rotation = rotation ?? src.transform.rotation;
			copy.ActivateTree();
			return original is Component oc ? (Object)map[oc] : copy;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (var go in GameObject.all.ToArray())
				if (go.activeInHierarchy)
					foreach (var c in go.components)
						if (c is T t && c) return t;
			return null;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool keepOnLoad;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }
		public GameObject gameObject => this;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool withTransform)
		{
			this.name = name;
			all.Add(this);
			if (withTransform)
			{
				transform = new Transform();
				transform.Attach(this);
				components.Add(transform);
			}
		}

		/// <summary>Host call: an object that starts inactive, so a scene's fields can be set before Awake.</summary>
		public static GameObject Create(string name, Transform parent = null, bool active = true)
		{
			var go = new GameObject(name);
			go.activeSelfFlag = active;
			if (parent != null) go.transform.SetParent(parent, false);
			return go;
		}

		public bool activeSelf => activeSelfFlag;
		public bool activeInHierarchy => !destroyed && activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool active { get => activeSelf; set => SetActive(value); }

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value) return;
			bool was = activeInHierarchy;
			activeSelfFlag = value;
			if (!was && activeInHierarchy) ActivateTree();
			else if (was && !activeInHierarchy) DeactivateTree();
		}

		internal void ActivateTree()
		{
			if (!activeInHierarchy) return;
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour mb) mb.OnActivated();
			foreach (var t in transform.children.ToArray())
				if (t.gameObject.activeSelfFlag) t.gameObject.ActivateTree();
		}

		void DeactivateTree()
		{
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour mb) mb.OnDeactivated();
			foreach (var t in transform.children.ToArray())
				if (t.gameObject.activeSelfFlag) t.gameObject.DeactivateTree();
		}

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.Attach(this);
			components.Add(c);
			if (c is MonoBehaviour mb && activeInHierarchy) mb.OnActivated();
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (var c in components) if (c is T t && c) return t;
			return null;
		}
		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (type.IsInstanceOfType(c) && c) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (var c in components) if (c.GetType().Name == type && c) return c;
			return null;
		}
		public T[] GetComponents<T>() where T : class => components.Where(c => c).OfType<T>().ToArray();
		public T GetComponentInChildren<T>() where T : class
		{
			if (!activeInHierarchy) return null;
			var own = GetComponent<T>();
			if (own != null) return own;
			foreach (var t in transform.children)
			{
				var r = t.gameObject.GetComponentInChildren<T>();
				if (r != null) return r;
			}
			return null;
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
		{
			var list = new List<T>();
			CollectInChildren(list, includeInactive);
			return list.ToArray();
		}
		void CollectInChildren<T>(List<T> list, bool includeInactive) where T : class
		{
			if (!includeInactive && !activeInHierarchy) return;
			list.AddRange(GetComponents<T>());
			foreach (var t in transform.children) t.gameObject.CollectInChildren(list, includeInactive);
		}

		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();

		public static GameObject Find(string name)
		{
			if (name == null) return null;
			if (name.Contains('/'))
			{
				// A path: the last names of an active object's hierarchy; a leading '/' asks for a root.
				bool rooted = name.StartsWith("/");
				string[] parts = name.TrimStart('/').Split('/');
				foreach (var go in all.ToArray())
				{
					if (go.name != parts[^1] || !go.activeInHierarchy) continue;
					Transform t = go.transform;
					int i = parts.Length - 1;
					while (i > 0 && t.parent != null && t.parent.name == parts[i - 1]) { t = t.parent; i--; }
					if (i == 0 && (!rooted || t.parent == null)) return go;
				}
				return null;
			}
			foreach (var go in all)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		/// <summary>
		/// A tag no object carries gives an empty array here, and null from FindWithTag, unlike
		/// Unity, which throws when the tag is not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			all.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		public bool CompareTag(string t) => tag == t;

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Receive(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}

		/// <summary>Calls the method on each of this object's scripts that has it; false when none does.</summary>
		internal bool Receive(string methodName, object value)
		{
			bool received = false;
			// Scripts are called whether or not this object is active, unlike Unity, whose
			// SendMessage reaches no inactive object.
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour mb && mb) received |= mb.Receive(methodName, value);
			return received;
		}

		internal GameObject CloneTree(Dictionary<object, object> map, Transform parent)
		{
			var copy = new GameObject(name, false);
			copy.activeSelfFlag = activeSelfFlag;
			copy.tag = tag;
			copy.layer = layer;
			map[this] = copy;
			foreach (var c in components)
			{
				var cc = c.CloneFor(copy);
				map[c] = cc;
				copy.components.Add(cc);
				if (c is Transform) copy.transform = (Transform)cc;
			}
			copy.transform.children.Clear();
			copy.transform.parentT = null;
			if (parent != null) copy.transform.SetParent(parent, false);
			foreach (var child in transform.children)
				child.gameObject.CloneTree(map, copy.transform);
			return copy;
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			foreach (var t in transform.children.ToArray()) t.gameObject.DestroyNow();
			foreach (var c in components.ToArray()) c.DestroyNow();
			if (transform.parent != null) transform.parent.children.Remove(transform);
			destroyed = true;
			all.Remove(this);
		}
	}

	public class Component : Object
	{
		GameObject owner;
		public GameObject gameObject => owner;
		public Transform transform => owner?.transform;
		public override string name { get => owner?.name; set { if (owner != null) owner.name = value; } }
		public string tag { get => owner.tag; set => owner.tag = value; }
		internal void Attach(GameObject go) { owner = go; }

		public T GetComponent<T>() where T : class => owner.GetComponent<T>();
		public Component GetComponent(Type t) => owner.GetComponent(t);
		public Component GetComponent(string t) => owner.GetComponent(t);
		public T[] GetComponents<T>() where T : class => owner.GetComponents<T>();
		public T GetComponentInChildren<T>() where T : class => owner.GetComponentInChildren<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class => owner.GetComponentsInChildren<T>(includeInactive);
		public bool CompareTag(string t) => owner.tag == t;
		public void SendMessage(string m) => owner.SendMessage(m);
		public void SendMessage(string m, object v) => owner.SendMessage(m, v);
		public void SendMessage(string m, SendMessageOptions o) => owner.SendMessage(m, o);
		public void SendMessage(string m, object v, SendMessageOptions o) => owner.SendMessage(m, v, o);
		public Renderer renderer => owner.renderer;
		public Rigidbody rigidbody => owner.rigidbody;
		public AudioSource audio => owner.audio;

		// The engine's own components are copied whole. A game script is made anew (its field
		// initialisers run) and gets copies of the fields Unity serialises: public ones and those
		// marked [SerializeField], of plain, Unity or [Serializable] types, arrays and Lists of them.
		internal virtual Component CloneFor(GameObject go)
		{
			Component c;
			// MemberwiseClone is shallow, so list and dictionary fields of the engine's own
			// components, such as Animator's bools and played or AudioSource's played, are shared
			// by the original and the copy, while a copy made by Unity shares no such state with
			// its original.
			if (GetType().Assembly == typeof(Component).Assembly) c = (Component)MemberwiseClone();
			else
			{
				c = (Component)Activator.CreateInstance(GetType());
				CopySerialized(this, c, GetType(), typeof(MonoBehaviour));
				if (this is Behaviour b) ((Behaviour)c).enabled = b.enabled;
			}
			c.owner = go;
			c.OnCloned();
			return c;
		}
		internal virtual void OnCloned() { }

		static void CopySerialized(object from, object to, Type type, Type stop)
		{
			for (Type t = type; t != null && t != stop && t != typeof(object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && Serializable(f.FieldType))
						f.SetValue(to, CopyValue(f.GetValue(from)));
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
				|| t.Namespace == "UnityEngine" && t.IsValueType || t.IsDefined(typeof(SerializableAttribute), false);
		}

		static object CopyValue(object v)
		{
			switch (v)
			{
				case null: return null;
				case Object or string: return v;
				case Array a:
					var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
					for (int i = 0; i < a.Length; i++) arr.SetValue(CopyValue(a.GetValue(i)), i);
					return arr;
				case IList l when v.GetType().IsGenericType:
					var list = (IList)Activator.CreateInstance(v.GetType());
					foreach (var e in l) list.Add(CopyValue(e));
					return list;
			}
			Type t = v.GetType();
			if (t.IsValueType) return v;
			var o = Activator.CreateInstance(t);
			CopySerialized(v, o, t, null);
			return o;
		}

		// Points fields that referred into the copied hierarchy at their copies, as Instantiate does.
		internal void Remap(Dictionary<object, object> map)
		{
			for (Type t = GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(this);
					if (v is Object o && map.TryGetValue(o, out var n)) f.SetValue(this, n);
					else if (v is IList l && GetType().Assembly != typeof(Component).Assembly)
						for (int i = 0; i < l.Count; i++)
							if (l[i] is Object e && map.TryGetValue(e, out var ne)) l[i] = ne;
				}
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			if (this is MonoBehaviour mb) mb.OnDestroyed();
			destroyed = true;
			owner?.components.Remove(this);
		}
	}
}
