// Stand-in for the Unity engine: the frame loop, coroutines, 2D physics, time, input and quitting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// What Unity's player loop does, one frame a call, for the host.
	/// </summary>
	public static class Engine
	{
		public const float frameTime = 1f / 30;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> pendingDestroy = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static List<(Collider2D, Collider2D)> contacts = new List<(Collider2D, Collider2D)>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal static int frame;
		public static IEnumerable<GameObject> scene { get { return objects; } }

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double time;
		}

		/// <summary>
		/// Empties the scene and starts time again, as a new start of the game does.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			pendingDestroy.Clear();
			routines.Clear();
			contacts.Clear();
			frame = 0;
			Input.Clear();
			Application.quitRequested = false;
		}

		public static void Step()
		{
			frame++;
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.started && Runs(behaviour))
				{
					behaviour.started = true;
					// Only Start and Update are sent each frame here. Awake and OnEnable are never
					// sent, unlike Unity.
					Send(behaviour, "Start");
				}
			}
			Simulate();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.started && Runs(behaviour))
				{
					Send(behaviour, "Update");
				}
			}
			foreach (Animator animator in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Animator>()))
			{
				animator.Advance();
			}
			foreach (Routine routine in routines.ToList())
			{
				if (!Alive(routine.owner.gameObject))
				{
					routines.Remove(routine);
				}
				else if (routine.frame <= frame && Time.time + 1e-4 >= routine.time)
				{
					routines.Remove(routine);
					Resume(routine);
				}
			}
			Input.Clear();
			while (pendingDestroy.Count > 0)
			{
				GameObject target = pendingDestroy[0];
				pendingDestroy.RemoveAt(0);
				if (!target.destroyed)
				{
					DestroyNow(target);
				}
			}
		}

		static bool Runs(MonoBehaviour behaviour)
		{
			return behaviour.enabled && Alive(behaviour.gameObject);
		}

		static bool Alive(GameObject gameObject)
		{
			return !gameObject.destroyed && gameObject.activeInHierarchy;
		}

		static void DestroyNow(GameObject target)
		{
			target.transform.SetParent(null);
			var all = new List<GameObject>();
			Collect(target.transform, all);
			foreach (GameObject gameObject in all)
			{
				gameObject.destroyed = true;
				objects.Remove(gameObject);
			}
			foreach (MonoBehaviour behaviour in all.SelectMany(o => o.components.OfType<MonoBehaviour>()))
			{
				if (behaviour.enabled)
				{
					Send(behaviour, "OnDisable");
				}
				Send(behaviour, "OnDestroy");
			}
		}

		static void Collect(Transform transform, List<GameObject> all)
		{
			all.Add(transform.gameObject);
			foreach (Transform child in transform.children)
			{
				Collect(child, all);
			}
		}

		internal static void Resume(Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext())
				{
					return;
				}
			}
			catch (Exception e)
			{
				Log(e, routine.owner.GetType().Name);
				return;
			}
			routine.frame = frame + 1;
			routine.time = Time.time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
			routines.Add(routine);
		}

		/// <summary>
		/// Calls a message by name, private ones too; an exception goes to the log and play goes on.
		/// </summary>
		internal static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			Type type = behaviour.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo method))
			{
				method = messages[(type, message)] = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			try
			{
				method?.Invoke(behaviour, args);
			}
			catch (TargetInvocationException e)
			{
				Log(e.InnerException, type.Name + "." + message);
			}
		}

		static void Log(Exception e, string where)
		{
			Console.Error.WriteLine(e.GetType().Name + " in " + where + ": " + e.Message);
		}

		internal static IEnumerable<Collider2D> Colliders()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled);
		}

		/// <summary>
		/// Trigger messages for every pair of overlapping boxes: Enter, then Stay, then Exit when
		/// both are still there and apart; a pair that lost a collider is dropped silently.
		/// </summary>
		static void Simulate()
		{
			List<Collider2D> sorted = Colliders().OrderBy(c => c.transform.position.x - c.size.x / 2).ToList();
			var now = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < sorted.Count; i++)
			{
				for (int j = i + 1; j < sorted.Count && sorted[j].transform.position.x - sorted[j].size.x / 2 < sorted[i].transform.position.x + sorted[i].size.x / 2; j++)
				{
					if (sorted[i].Overlaps(sorted[j]))
					{
						now.Add(sorted[i].order < sorted[j].order ? (sorted[i], sorted[j]) : (sorted[j], sorted[i]));
					}
				}
			}
			var before = new HashSet<(Collider2D, Collider2D)>(contacts);
			foreach (var pair in now.OrderBy(p => p.Item1.order).ThenBy(p => p.Item2.order))
			{
				Trigger(pair, before.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
			}
			var after = new HashSet<(Collider2D, Collider2D)>(now);
			var live = new HashSet<Collider2D>(Colliders());
			foreach (var pair in contacts.Where(p => !after.Contains(p)))
			{
				if (live.Contains(pair.Item1) && live.Contains(pair.Item2))
				{
					Trigger(pair, "OnTriggerExit2D");
				}
			}
			contacts = now;
		}

		static void Trigger((Collider2D, Collider2D) pair, string message)
		{
			foreach (MonoBehaviour behaviour in pair.Item1.gameObject.components.OfType<MonoBehaviour>().ToList())
			{
				Send(behaviour, message, pair.Item2);
			}
			foreach (MonoBehaviour behaviour in pair.Item2.gameObject.components.OfType<MonoBehaviour>().ToList())
			{
				Send(behaviour, message, pair.Item1);
			}
		}
	}

	public static class Time
	{
		public static float time { get { return Engine.frame * Engine.frameTime; } }
		/// <summary>
		/// Every frame lasts exactly 1/30 s in this stub. Unity measures the real time between
		/// frames.
		/// </summary>
		public static float deltaTime { get { return Engine.frameTime; } }
	}

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// Touches and released keys, set by the host for one frame.
	/// </summary>
	public static class Input
	{
		static readonly List<Touch> touches = new List<Touch>();
		static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return keysUp.Contains(key);
		}

		public static void AddTouch(Vector2 position, TouchPhase phase)
		{
			touches.Add(new Touch { position = position, phase = phase });
		}

		public static void ReleaseKey(KeyCode key)
		{
			keysUp.Add(key);
		}

		internal static void Clear()
		{
			touches.Clear();
			keysUp.Clear();
		}
	}

	public static class Application
	{
		public static bool quitRequested;

		public static void Quit()
		{
			// This stub only raises a flag that the host's loop reads. Unity's Quit ends the
			// player.
			quitRequested = true;
		}
	}

	/// <summary>
	/// A box around its transform's position, of the size that the host sets.
	/// </summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);

		internal bool Contains(Vector2 point)
		{
			Vector3 center = transform.position;
			return Math.Abs(point.x - center.x) <= size.x / 2 && Math.Abs(point.y - center.y) <= size.y / 2;
		}

		internal bool Overlaps(Collider2D other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
	}

	public static class Physics2D
	{
		/// <summary>
		/// With a zero direction, as the game casts it: the collider created last whose box holds the point.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return new RaycastHit2D { collider = Engine.Colliders().Where(c => c.Contains(origin)).OrderBy(c => c.order).LastOrDefault() };
		}
	}
}
