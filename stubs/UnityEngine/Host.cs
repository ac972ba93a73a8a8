// The host's side of the engine stand-in: the frame loop that the player and the tests drive (time,
// Start/Update, coroutines, invokes, 2D trigger contacts, pending destroys and scene loads), clicks
// and NGUI button presses, and a reset between runs. Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Timer
		{
			public float at, repeat = -1f;
			public MonoBehaviour owner;
			public string method;
			public Action action;
		}

		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Timer> timers = new List<Timer>();
		static readonly List<Coroutine> running = new List<Coroutine>();
		static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

		/// <summary>Exceptions thrown by the game's code; Unity logs them and goes on, and so does this.</summary>
		public static readonly List<Exception> errors = new List<Exception>();
		public static int frameCount { get; private set; }

		/// <summary>The app quits (its PlayerPrefs saved) and starts again: no objects or timers, time from 0,
		/// prefs read again from dataPath.</summary>
		public static void Reset(string dataPath = null)
		{
			PlayerPrefs.Flush();
			foreach (var go in GameObject.all.ToArray()) go.DestroyNow();
			GameObject.all.Clear();
			behaviours.Clear(); destroyQueue.Clear(); timers.Clear(); running.Clear(); contacts.Clear(); errors.Clear();
			frameCount = 0;
			Time.Reset();
			Input.Reset();
			Application.Reset(dataPath);
			PlayerPrefs.Reload();
		}

		internal static object Guard(Func<object> call)
		{
			try { return call(); }
			catch (TargetInvocationException e) when (e.InnerException != null) { Report(e.InnerException); }
			catch (Exception e) when (e is not OutOfMemoryException) { Report(e); }
			return null;
		}

		static void Report(Exception e)
		{
			errors.Add(e);
			Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		/// <summary>Runs frames of dt seconds each, until 'seconds' of unscaled time have gone by.</summary>
		public static void Run(float seconds, float dt = 0.05f)
		{
			for (float t = 0; t < seconds - 1e-6f; t += dt) Step(dt);
		}

		/// <summary>One frame: time moves by dt (scaled by Time.timeScale), then Start, Update, coroutines,
		/// invokes, LateUpdate, then pending destroys and scene loads.</summary>
		public static void Step(float dt = 0.05f)
		{
			frameCount++;
			Time.Advance(dt);
			foreach (var b in Live()) if (!b.started) { b.started = true; b.CallMessage("Start"); }
			foreach (var b in Live()) if (b.started) b.CallMessage("Update");
			Triggers();
			foreach (var c in running.ToArray()) if (!c.done && c.owner && c.owner.gameObject.activeInHierarchy) Resume(c);
			running.RemoveAll(c => c.done);
			FireTimers();
			foreach (var b in Live()) if (b.started) b.CallMessage("LateUpdate");
			EndOfFrame();
		}

		static IEnumerable<MonoBehaviour> Live() =>
			behaviours.ToArray().Where(b => b && b.enabled && b.gameObject.activeInHierarchy);

		internal static void EndOfFrame()
		{
			while (destroyQueue.Count > 0)
			{
				var list = destroyQueue.ToArray();
				destroyQueue.Clear();
				foreach (var o in list) if (o) o.DestroyNow();
			}
			Application.ProcessLoad();
			PlayerPrefs.Flush();
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
		{
			timers.Add(new Timer { at = Time.time + delay, repeat = repeat, owner = owner, method = method });
		}

		static void FireTimers()
		{
			foreach (var t in timers.OrderBy(t => t.at).ToArray())
			{
				if (t.at > Time.time || !timers.Contains(t)) continue;
				if (t.owner != null)
				{
					if (!t.owner) { timers.Remove(t); continue; }
					if (!t.owner.gameObject.activeInHierarchy) continue;
				}
				if (t.repeat > 0) t.at += t.repeat; else timers.Remove(t);
				if (t.action != null) t.action();
				else t.owner.CallMessage(t.method);
			}
		}

		internal static void RunCoroutine(Coroutine c)
		{
			Resume(c);
			if (!c.done && !running.Contains(c)) running.Add(c);
		}

		// Moves a coroutine on until it yields something that is not yet ready.
		static void Resume(Coroutine c)
		{
			while (!c.done)
			{
				if (c.waiting is WaitForSeconds && Time.time < c.resumeAt) return;
				if (c.waiting is Coroutine inner && !inner.done) return;
				if (c.waiting == YieldNull && c.yieldFrame == frameCount) return;
				c.waiting = null;
				var top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e); more = false; c.stack.Clear(); }
				if (!more)
				{
					if (c.stack.Count > 0) c.stack.Pop();
					if (c.stack.Count == 0) { Finish(c); return; }
					continue;
				}
				object y = top.Current;
				switch (y)
				{
					case null:
					case WaitForEndOfFrame:
						c.waiting = YieldNull;
						c.yieldFrame = frameCount;
						return;
					case WaitForSeconds w:
						c.waiting = w;
						c.resumeAt = Time.time + w.seconds;
						return;
					case IEnumerator nested:
						c.stack.Push(nested);
						continue;
					case Coroutine other:
						c.waiting = other;
						if (other.done) { c.waiting = null; continue; }
						return;
					default:
						c.waiting = YieldNull;
						c.yieldFrame = frameCount;
						return;
				}
			}
		}

		static readonly object YieldNull = new object();

		static void Finish(Coroutine c)
		{
			c.done = true;
			c.owner?.coroutines.Remove(c);
		}

		// Unity sends OnTriggerEnter2D when two enabled 2D colliders start to overlap.
		static void Triggers()
		{
			var cols = GameObject.all.Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<BoxCollider2D>()).Where(c => c && c.enabled).ToArray();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < cols.Length; i++)
				for (int j = i + 1; j < cols.Length; j++)
				{
					var a = cols[i]; var b = cols[j];
					if (!a.Overlaps(b)) continue;
					now.Add((a, b));
					if (contacts.Contains((a, b))) continue;
					a.gameObject.SendMessage("OnTriggerEnter2D", b, SendMessageOptions.DontRequireReceiver);
					b.gameObject.SendMessage("OnTriggerEnter2D", a, SendMessageOptions.DontRequireReceiver);
				}
			contacts.Clear();
			contacts.UnionWith(now);
		}

		/// <summary>A click on an object: Unity's OnMouseDown message to it.</summary>
		public static void Click(GameObject go) => go.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);

		/// <summary>An NGUI button press: its UIButtonMessage sends functionName to its target.</summary>
		public static void Press(GameObject button)
		{
			var msgs = button.GetComponents<UIButtonMessage>();
			if (msgs.Length == 0) throw new InvalidOperationException(button.name + " has no UIButtonMessage");
			foreach (var m in msgs) m.Send();
		}

		/// <summary>A press typed at the host: the function goes, with the shown button's object, to
		/// the first object from it up the hierarchy whose scripts take it. False when the object is
		/// hidden or nothing takes it.</summary>
		public static bool Press(GameObject button, string function)
		{
			if (!button || !button.activeInHierarchy) return false;
			for (Transform t = button.transform; t != null; t = t.parent)
				if (t.gameObject.Receive(function, button)) return true;
			return false;
		}
	}
}
