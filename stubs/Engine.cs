// Stand-in for the Unity 4 engine's own running part, which calls the scripts: the scene list, loading,
// the frame loop with its input and time, coroutines, and the contacts that the physics engine (not rebuilt) reports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60;
		// The build's scenes in order: a name, and a builder that makes the scene's objects.
		public static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static int pendingLevel = -1;
		internal static int loads;
		internal static readonly List<Object> destroyed = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wake;
		}

		// The old scene's objects go; statics stay.
		public static void Load(int index)
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			routines.Clear();
			pendingLevel = -1;
			loads++;
			Application.loadedLevel = index;
			scenes[index].Value();
		}

		public static void Tap(Vector2 point)
		{
			Input.tap = point;
		}

		public static void Press(KeyCode key)
		{
			Input.keys.Add(key);
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
				scripts.AddRange(o.GetComponents<MonoBehaviour>());
			foreach (MonoBehaviour b in scripts)
			{
				if (Live(b) && !b.started)
				{
					b.started = true;
					IEnumerator body = Send(b, "Start") as IEnumerator;
					if (body != null)
						Step(new Routine { owner = b, body = body });
				}
			}
			if (Time.timeScale > 0)
				Call(scripts, "FixedUpdate");
			Call(scripts, "Update");
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.gameObject.destroyed)
					routines.Remove(r);
				else if (Time.time >= r.wake)
					Step(r);
			}
			Call(scripts, "LateUpdate");
			foreach (Object o in destroyed)
			{
				GameObject go = (GameObject)o;
				go.destroyed = true;
				objects.Remove(go);
			}
			destroyed.Clear();
			Input.keys.Clear();
			Input.tap = null;
			if (pendingLevel >= 0)
				Load(pendingLevel);
		}

		// A collision between two objects, told to the scripts of both.
		public static void Collide(GameObject a, GameObject b)
		{
			Tell(a, "OnCollisionEnter", new Collision(b));
			Tell(b, "OnCollisionEnter", new Collision(a));
		}

		// OnTriggerEnter or OnTriggerExit between two objects, told to the scripts of both.
		public static void Trigger(GameObject a, GameObject b, string message)
		{
			Tell(a, message, ColliderOf(b));
			Tell(b, message, ColliderOf(a));
		}

		static Collider ColliderOf(GameObject o)
		{
			return o.GetComponent<Collider>() ?? o.AddComponent<Collider>();
		}

		static void Tell(GameObject o, string message, object argument)
		{
			foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>())
				Send(b, message, argument);
		}

		static bool Live(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy && !b.gameObject.destroyed;
		}

		static void Call(List<MonoBehaviour> scripts, string message)
		{
			foreach (MonoBehaviour b in scripts)
				if (Live(b) && b.started)
					Send(b, message);
		}

		static void Step(Routine r)
		{
			if (!r.body.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wake = wait == null ? 0 : Time.time + wait.seconds;
			if (!routines.Contains(r))
				routines.Add(r);
		}

		// Messages are found by name, as Unity does.
		static object Send(MonoBehaviour b, string message, params object[] arguments)
		{
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return null;
			return m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : arguments, null);
		}
	}
}
