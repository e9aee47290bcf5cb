// Stand-in for the game engine's player loop (no registry serves the engine). The host builds
// the scene, calls LoadScene once and then Frame for every frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 30f;

		internal static readonly List<GameObject> scene = new List<GameObject>();

		internal static readonly List<Object> destroyQueue = new List<Object>();

		static readonly List<Routine> routines = new List<Routine>();

		internal static double time;

		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
			public int startedIn;
		}

		/// <summary>Empties the scene and the engine's static state.</summary>
		public static void Reset(int seed)
		{
			scene.Clear();
			destroyQueue.Clear();
			routines.Clear();
			time = 0;
			frame = 0;
			Time.deltaTime = FrameTime;
			Random.seed = seed;
			Input.Set(new Vector2[0], new string[0]);
		}

		/// <summary>Takes an object and its children out of the scene: a prefab asset.</summary>
		public static void MakeAsset(GameObject asset)
		{
			scene.Remove(asset);
			foreach (Transform child in asset.transform.children)
			{
				MakeAsset(child.gameObject);
			}
		}

		/// <summary>Runs Awake on every behaviour in the scene, as loading the scene would.</summary>
		public static void LoadScene()
		{
			foreach (MonoBehaviour behaviour in scene.ToList().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
			{
				Call(behaviour, "Awake");
			}
		}

		/// <summary>
		/// One frame: the touches and keys, Update on every active behaviour (Start before its first
		/// Update), coroutines, animations, destroys, then time moves on by one frame.
		/// </summary>
		public static void Frame(IList<Vector2> touches, IList<string> keys)
		{
			Input.Set(touches, keys);
			Time.deltaTime = FrameTime;
			foreach (MonoBehaviour behaviour in Found().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
			{
				if (Object.Alive(behaviour) && behaviour.enabled && behaviour.gameObject.active)
				{
					if (!behaviour.started)
					{
						behaviour.started = true;
						Call(behaviour, "Start");
					}
					Call(behaviour, "Update");
				}
			}
			foreach (Routine routine in routines.ToList())
			{
				if (!Object.Alive(routine.owner))
				{
					routines.Remove(routine);
				}
				else if (frame > routine.startedIn && time >= routine.resumeAt - 1e-6)
				{
					Step(routine);
				}
			}
			foreach (Animation animation in Found().SelectMany(o => o.components).OfType<Animation>().ToList())
			{
				animation.Advance(FrameTime);
			}
			foreach (Object dead in destroyQueue.ToList())
			{
				Remove(dead);
			}
			destroyQueue.Clear();
			time += FrameTime;
			frame++;
		}

		public static float Now => (float)time;

		/// <summary>The active objects of the scene.</summary>
		public static IEnumerable<GameObject> Found() => scene.Where(o => o.active).ToList();

		internal static void Call(MonoBehaviour behaviour, string method)
		{
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				info?.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine routine)
		{
			if (!routine.steps.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			routine.startedIn = frame;
			routine.resumeAt = time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		static void Remove(Object dead)
		{
			if (dead.destroyed)
			{
				return;
			}
			dead.destroyed = true;
			if (dead is GameObject gameObject)
			{
				scene.Remove(gameObject);
				gameObject.transform.parent?.children.Remove(gameObject.transform);
				foreach (Component component in gameObject.components)
				{
					component.destroyed = true;
				}
				foreach (Transform child in gameObject.transform.children.ToList())
				{
					Remove(child.gameObject);
				}
			}
			else if (dead is Component component)
			{
				component.gameObject.components.Remove(component);
			}
		}
	}
}
