// Stand-in for the Unity engine's player loop: the host registers a builder for each scene and runs
// frames of a fixed step; the open scene's objects, coroutines, invokes and delayed destroys live here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every frame advances time by this fixed step, unlike Unity, where frame time varies with
		/// how fast the game runs.
		/// </summary>
		public const float Step = 1f / 30f;

		public static bool quit;

		internal static List<GameObject> roots = new List<GameObject>();

		internal static bool building;

		internal static int loadedLevel;

		internal static double now;

		internal static KeyCode? keyDown;

		private static int frame;

		private static int pendingLevel = -1;

		private static List<string> sceneNames = new List<string>();

		private static List<Action> builders = new List<Action>();

		private static List<GameObject> built = new List<GameObject>();

		private static List<Routine> routines = new List<Routine>();

		private static List<Timer> timers = new List<Timer>();

		private static List<Timer> destroys = new List<Timer>();

		private static List<AsyncOperation> loads = new List<AsyncOperation>();

		private static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double due;
			public AsyncOperation load;
			public bool dead;
		}

		private class Timer
		{
			public MonoBehaviour owner;
			public GameObject target;
			public string method;
			public double due;
			public float rate;
			public bool dead;
		}

		public static void AddScene(string name, Action build)
		{
			sceneNames.Add(name);
			builders.Add(build);
		}

		// Every object of the open scene, inactive ones too, in hierarchy order.
		public static IEnumerable<GameObject> Objects()
		{
			return roots.ToArray().SelectMany(Tree);
		}

		private static IEnumerable<GameObject> Tree(GameObject go)
		{
			return new[] { go }.Concat(go.transform.children.ToArray().SelectMany(child => Tree(child.gameObject)));
		}

		public static void PressKey(KeyCode key)
		{
			keyDown = key;
			Frame();
		}

		public static void Frame()
		{
			foreach (AsyncOperation load in loads.ToArray())
			{
				// A load completes on the first frame its activation is allowed, with no loading
				// time. In Unity loading takes several frames, and progress holds below done while
				// activation is not allowed.
				if (load.allowSceneActivation)
				{
					loads.Remove(load);
					load.isDone = true;
					pendingLevel = load.level;
				}
			}
			if (pendingLevel >= 0)
			{
				Load();
			}
			frame++;
			Time.deltaTime = Step * Time.timeScale;
			now += Time.deltaTime;
			Component[] live = roots.ToArray().SelectMany(Live).ToArray();
			foreach (MonoBehaviour behaviour in live.OfType<MonoBehaviour>())
			{
				if (!behaviour.started && Runs(behaviour))
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in live.OfType<MonoBehaviour>())
			{
				if (behaviour.started && Runs(behaviour))
				{
					Call(behaviour, "Update");
				}
			}
			// Bodies move once per frame, after Update, using the frame's delta. Unity instead
			// steps physics at its fixed timestep, before Update.
			foreach (Rigidbody body in live.OfType<Rigidbody>())
			{
				body.Move(Time.deltaTime);
			}
			foreach (Timer timer in timers.ToArray())
			{
				if (!timer.dead && now + 1e-4 >= timer.due)
				{
					timer.dead = timer.rate < 0f;
					timer.due += timer.rate;
					Call(timer.owner, timer.method);
				}
			}
			timers.RemoveAll(timer => timer.dead);
			foreach (Routine routine in routines.ToArray())
			{
				if (!routine.dead && frame >= routine.frame && (routine.load == null ? now + 1e-4 >= routine.due : routine.load.isDone))
				{
					Advance(routine);
				}
			}
			routines.RemoveAll(routine => routine.dead);
			foreach (Timer destroy in destroys.ToArray())
			{
				if (now + 1e-4 >= destroy.due)
				{
					destroys.Remove(destroy);
					DestroyNow(destroy.target);
				}
			}
			keyDown = null;
		}

		private static IEnumerable<Component> Live(GameObject go)
		{
			if (!go.activeSelf || go.destroyed)
			{
				return Enumerable.Empty<Component>();
			}
			return go.components.Concat(go.transform.children.ToArray().SelectMany(child => Live(child.gameObject)));
		}

		private static bool Runs(MonoBehaviour behaviour)
		{
			return behaviour.enabled && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;
		}

		internal static void LoadScene(int index)
		{
			if (index < 0 || index >= builders.Count)
			{
				Console.WriteLine("error: no scene " + index);
				return;
			}
			pendingLevel = index;
		}

		internal static int SceneIndex(string name)
		{
			return sceneNames.IndexOf(name);
		}

		// Replaces the open scene: the old objects are destroyed, the builder sets up the new ones,
		// then each active object gets Awake and OnEnable in creation order.
		private static void Load()
		{
			foreach (GameObject root in roots.ToArray())
			{
				MarkDestroyed(root);
			}
			roots.Clear();
			routines.Clear();
			timers.Clear();
			destroys.Clear();
			loads.Clear();
			loadedLevel = pendingLevel;
			pendingLevel = -1;
			built.Clear();
			building = true;
			builders[loadedLevel]();
			building = false;
			foreach (GameObject go in built.ToArray())
			{
				if (!go.destroyed && go.activeInHierarchy)
				{
					Wake(go, false);
				}
			}
		}

		internal static AsyncOperation LoadAsync(string name)
		{
			AsyncOperation load = new AsyncOperation();
			load.level = SceneIndex(name);
			loads.Add(load);
			return load;
		}

		internal static void Created(GameObject go)
		{
			roots.Add(go);
			if (building)
			{
				built.Add(go);
			}
		}

		internal static void Wake(GameObject go, bool children)
		{
			foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToArray())
			{
				if (!behaviour.live && go.activeInHierarchy)
				{
					behaviour.live = true;
					if (!behaviour.awoken)
					{
						behaviour.awoken = true;
						Call(behaviour, "Awake");
					}
					Call(behaviour, "OnEnable");
				}
			}
			if (children)
			{
				foreach (Transform child in go.transform.children.ToArray())
				{
					if (child.gameObject.activeInHierarchy)
					{
						Wake(child.gameObject, true);
					}
				}
			}
		}

		internal static void Sleep(GameObject go)
		{
			foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>())
			{
				behaviour.live = false;
				routines.ForEach(routine => routine.dead |= routine.owner == behaviour);
				timers.ForEach(timer => timer.dead |= timer.owner == behaviour);
			}
			foreach (Transform child in go.transform.children)
			{
				if (child.gameObject.activeSelf)
				{
					Sleep(child.gameObject);
				}
			}
		}

		internal static void Destroy(GameObject go, float t)
		{
			destroys.Add(new Timer { target = go, due = now + t });
		}

		private static void DestroyNow(GameObject go)
		{
			if (go.destroyed)
			{
				return;
			}
			if (go.activeInHierarchy)
			{
				Sleep(go);
			}
			MarkDestroyed(go);
			if (go.transform.parent != null)
			{
				go.transform.parent.children.Remove(go.transform);
			}
			else
			{
				roots.Remove(go);
			}
		}

		private static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			go.components.ForEach(component => component.destroyed = true);
			go.transform.children.ForEach(child => MarkDestroyed(child.gameObject));
		}

		// Copies an object with its children and its components' field values.
		internal static GameObject Clone(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.rotation = original.transform.rotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component component in original.components.Skip(1))
			{
				Component clone = (Component)component.Copy();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
				{
					behaviour.awoken = behaviour.live = behaviour.started = false;
				}
				copy.components.Add(clone);
			}
			foreach (Transform child in original.transform.children)
			{
				Clone(child.gameObject, copy.transform);
			}
			return copy;
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Advance(routine);
		}

		private static void Advance(Routine routine)
		{
			bool more;
			try
			{
				more = routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Report(e);
				more = false;
			}
			if (!more)
			{
				routine.dead = true;
				return;
			}
			object current = routine.body.Current;
			routine.frame = frame + 1;
			routine.load = current as AsyncOperation;
			routine.due = current is WaitForSeconds wait ? now + wait.seconds : now;
		}

		internal static void AddTimer(MonoBehaviour owner, string method, float time, float rate)
		{
			timers.Add(new Timer { owner = owner, method = method, due = now + time, rate = rate });
		}

		internal static void CancelTimers(MonoBehaviour owner, string method)
		{
			timers.ForEach(timer => timer.dead |= timer.owner == owner && timer.method == method);
		}

		// Calls a script's method by name, private ones too, as Unity calls Awake, Start, Update,
		// invokes and messages; an exception is printed and play goes on.
		internal static object Call(MonoBehaviour behaviour, string name, params object[] args)
		{
			(Type, string, int) key = (behaviour.GetType(), name, args.Length);
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				for (Type type = key.Item1; type != null && method == null; type = type.BaseType)
				{
					method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
				}
				methods[key] = method;
			}
			try
			{
				return method == null ? null : method.Invoke(behaviour, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
				return null;
			}
		}

		public static void Report(Exception e)
		{
			Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
		}
	}
}
