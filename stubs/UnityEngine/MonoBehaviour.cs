// Stand-in for Unity's Behaviour and MonoBehaviour: Awake when the object is first active, OnEnable,
// Start before the first Update, Update each frame, coroutines, Invoke/InvokeRepeating and the
// message calls (Unity finds these methods by name, private ones included).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool enabledFlag = true;
		public bool enabled
		{
			get => enabledFlag;
			set
			{
				if (enabledFlag == value) return;
				enabledFlag = value;
				if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
					mb.CallMessage(value ? "OnEnable" : "OnDisable");
			}
		}
		public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
	}

	public class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal string methodName;
		internal IEnumerator routine;
		internal bool done;
		internal object waiting;
		internal float resumeAt;
		internal int yieldFrame;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Coroutine> coroutines = new List<Coroutine>();

		internal override void OnCloned()
		{
			awoken = false;
			started = false;
			coroutines = new List<Coroutine>();
		}

		internal static MethodInfo FindMethod(Type t, string name, int args)
		{
			for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args) return m;
			return null;
		}

		internal object CallMessage(string name)
		{
			var m = FindMethod(GetType(), name, 0);
			if (m == null) return null;
			object r = Host.Guard(() => m.Invoke(this, null));
			if (r is IEnumerator e) StartCoroutine(e);
			return r;
		}

		// SendMessage: the method with one parameter when a value is given, else one without.
		internal bool Receive(string name, object value)
		{
			var m = FindMethod(GetType(), name, 1);
			object r;
			if (m != null) r = Host.Guard(() => m.Invoke(this, new[] { value }));
			else
			{
				m = FindMethod(GetType(), name, 0);
				if (m == null) return false;
				r = Host.Guard(() => m.Invoke(this, null));
			}
			if (r is IEnumerator e) StartCoroutine(e);
			return true;
		}

		internal void OnActivated()
		{
			if (destroyed) return;
			if (!awoken)
			{
				awoken = true;
				Host.behaviours.Add(this);
				CallMessage("Awake");
			}
			if (enabled && !destroyed && gameObject.activeInHierarchy) CallMessage("OnEnable");
		}

		internal void OnDeactivated()
		{
			if (!awoken) return;
			if (enabled) CallMessage("OnDisable");
			StopAllCoroutines();
		}

		internal void OnDestroyed()
		{
			if (awoken && gameObject.activeInHierarchy && enabled) CallMessage("OnDisable");
			if (awoken) CallMessage("OnDestroy");
			StopAllCoroutines();
			CancelInvoke();
			Host.behaviours.Remove(this);
		}

		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
		public Coroutine StartCoroutine(string methodName, object value)
		{
			var m = FindMethod(GetType(), methodName, value == null ? 0 : 1) ?? FindMethod(GetType(), methodName, 1);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started on " + name); return null; }
			var e = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			var c = StartCoroutine(e);
			c.methodName = methodName;
			return c;
		}
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			c.stack.Push(routine);
			coroutines.Add(c);
			Host.RunCoroutine(c);
			return c;
		}
		public void StopCoroutine(string methodName)
		{
			foreach (var c in coroutines.Where(c => c.methodName == methodName).ToArray()) { c.done = true; coroutines.Remove(c); }
		}
		public void StopCoroutine(IEnumerator routine)
		{
			foreach (var c in coroutines.Where(c => c.routine == routine).ToArray()) { c.done = true; coroutines.Remove(c); }
		}
		public void StopCoroutine(Coroutine routine)
		{
			if (routine == null) return;
			routine.done = true;
			coroutines.Remove(routine);
		}
		public void StopAllCoroutines()
		{
			foreach (var c in coroutines) c.done = true;
			coroutines.Clear();
		}

		public void Invoke(string methodName, float time) => Host.AddInvoke(this, methodName, time, -1f);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke() => Host.timers.RemoveAll(t => t.owner == this);
		public void CancelInvoke(string methodName) => Host.timers.RemoveAll(t => t.owner == this && t.method == methodName);
		public bool IsInvoking(string methodName) => Host.timers.Any(t => t.owner == this && t.method == methodName);

		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame { }

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public readonly string header;
		public HeaderAttribute(string header) { this.header = header; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	/// <summary>
	/// The limits are dropped, unlike Unity's RangeAttribute, which keeps them in its min and max
	/// fields.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
}
