// Engine stand-in for Unity (4.x API): the frame loop that Unity runs around the scripts. Time is
// simulated at 60 frames a second with a 0.02 s fixed step, so runs repeat exactly. The player in
// example/ registers the scenes, feeds input and asks for frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Engine
	{
		public class Invocation { public MonoBehaviour script; public string method; public double due; }

		public static List<GameObject> roots = new List<GameObject>();
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		static List<KeyValuePair<MonoBehaviour, IEnumerator>> nextFrame = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		static List<KeyValuePair<MonoBehaviour, IEnumerator>> endOfFrame = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		static List<string> sceneNames = new List<string>();
		static List<Action> sceneBuilders = new List<Action>();
		static List<KeyValuePair<GameObject, string>> presses = new List<KeyValuePair<GameObject, string>>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static Scheduler scheduler = new Scheduler();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int pendingLevel = -1;
		public static int level, frame, fixedSteps;
		public static double time;
		internal static bool inFixedStep;
		public static bool quit;
		static Thread mainThread;

		public static void AddScene(string name, Action build)
		{
			sceneNames.Add(name);
			sceneBuilders.Add(build);
		}

		public static string SceneName(int index)
		{
			return sceneNames[index];
		}

		/// <summary>Loads a scene at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			MainThreadOnly("LoadLevel");
			if (index < 0 || index >= sceneNames.Count)
				Debug.LogError("Level couldn't be loaded: " + index);
			else
				pendingLevel = index;
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(sceneNames.IndexOf(name));
		}

		/// <summary>OnMouseDown or OnMouseUp for the object in the next frame; a disabled Collider2D takes no press.</summary>
		public static void Press(GameObject go, string message)
		{
			Collider2D collider = go.GetComponent<Collider2D>();
			if (collider == null || collider.enabled)
				presses.Add(new KeyValuePair<GameObject, string>(go, message));
		}

		public static void KeyDown(KeyCode key)
		{
			keys.Add(key);
		}

		/// <summary>The active objects of the scene, kept ones included, parents before children.</summary>
		public static List<GameObject> Active()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject root in roots.ToArray())
				Collect(root.transform, all);
			return all;
		}

		static void Collect(Transform t, List<GameObject> all)
		{
			if (!t.gameObject.activeSelf)
				return;
			all.Add(t.gameObject);
			foreach (Transform child in t.children)
				Collect(child, all);
		}

		/// <summary>
		/// Runs one frame on the calling thread, Unity's main thread, as a task of the engine's
		/// scheduler, then the continuations that the scripts queued on it. Those run off the main
		/// thread, as Parse's do on the phone, but one at a time between frames, so runs repeat exactly.
		/// </summary>
		public static void Frame()
		{
			mainThread = Thread.CurrentThread;
			Task step = Task.Factory.StartNew(Step, CancellationToken.None, TaskCreationOptions.None, scheduler);
			scheduler.Drain(step);
			step.GetAwaiter().GetResult();
		}

		/// <summary>Unity's API throws when it is called off the main thread.</summary>
		internal static void MainThreadOnly(string api)
		{
			if (mainThread != null && Thread.CurrentThread != mainThread)
				throw new InvalidOperationException(api + " can only be called from the main thread.");
		}

		static void Step()
		{
			frame++;
			time = frame / 60.0;
			List<MonoBehaviour> scripts = Active().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
			var resumed = nextFrame;
			nextFrame = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
			foreach (MonoBehaviour b in scripts)
			{
				Wake(b);
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			for (inFixedStep = true; fixedSteps < frame * 5 / 6; fixedSteps++)
				foreach (MonoBehaviour b in scripts)
					Send(b, "FixedUpdate");
			inFixedStep = false;
			var pressed = presses;
			presses = new List<KeyValuePair<GameObject, string>>();
			foreach (var press in pressed)
				foreach (MonoBehaviour b in press.Key.components.OfType<MonoBehaviour>().ToList())
					Send(b, press.Value);
			foreach (MonoBehaviour b in scripts)
				Send(b, "Update");
			foreach (Invocation call in invokes.Where(call => call.due <= time + 1e-9).ToList())
			{
				invokes.Remove(call);
				Send(call.script, call.method);
			}
			ResumeAll(resumed);
			var ending = endOfFrame;
			endOfFrame = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
			ResumeAll(ending);
			keys.Clear();
			foreach (GameObject go in destroyed.ToList())
				Kill(go);
			destroyed.Clear();
			if (pendingLevel >= 0)
			{
				level = pendingLevel;
				pendingLevel = -1;
				foreach (GameObject root in roots.ToList())
					if (!root.kept)
						Kill(root);
				sceneBuilders[level]();
			}
			invokes.RemoveAll(call => call.script.gameObject.dead);
		}

		static void ResumeAll(List<KeyValuePair<MonoBehaviour, IEnumerator>> routines)
		{
			foreach (var routine in routines)
				if (!routine.Key.gameObject.dead)
					Resume(routine.Key, routine.Value);
		}

		static void Kill(GameObject go)
		{
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
			roots.Remove(go);
			MarkDead(go.transform);
		}

		static void MarkDead(Transform t)
		{
			t.gameObject.dead = true;
			foreach (Transform child in t.children)
				MarkDead(child);
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awake)
			{
				b.awake = true;
				Send(b, "Awake");
			}
		}

		/// <summary>Runs a coroutine up to its next yield: null resumes next frame, WaitForEndOfFrame at this frame's end.</summary>
		internal static void Resume(MonoBehaviour b, IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext())
					(routine.Current is WaitForEndOfFrame ? endOfFrame : nextFrame).Add(new KeyValuePair<MonoBehaviour, IEnumerator>(b, routine));
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
		}

		/// <summary>Calls a script's message method by name, if it has one; an exception is logged, as Unity does.</summary>
		public static void Send(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo method;
			string key = b.GetType().FullName + "." + message;
			if (!methods.TryGetValue(key, out method))
				methods[key] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || b.gameObject.dead)
				return;
			try
			{
				method.Invoke(b, args.Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
		}

		class Scheduler : TaskScheduler
		{
			Queue<Task> queue = new Queue<Task>();

			protected override void QueueTask(Task task)
			{
				queue.Enqueue(task);
			}

			protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
			{
				return false;
			}

			protected override IEnumerable<Task> GetScheduledTasks()
			{
				return queue.ToArray();
			}

			public void Drain(Task step)
			{
				while (queue.Count > 0)
				{
					Task task = queue.Dequeue();
					if (task == step)
						TryExecuteTask(task);
					else
					{
						Thread worker = new Thread(() => TryExecuteTask(task));
						worker.Start();
						worker.Join();
					}
					if (task.IsFaulted)
						Debug.LogError(task.Exception.InnerException);
				}
			}
		}
	}
}
