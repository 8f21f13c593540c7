// Stand-in for the Unity 4.x player loop, scene loading and input: a plain replacement written for
// this project. Engine is the stand-in's own surface for the player and the tests: scenes are
// registered as builders, frames are stepped by hand (60 a second) and input is fed in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float deltaTime = 1f / 60;
		public static TextWriter Out = Console.Out;
		public static int screenWidth = 640, screenHeight = 960;
		internal static double time;
		public static bool quitRequested;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static bool loading;
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
		static int pendingLevel = -1;
		internal static string sceneName;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public double due; public bool dead; }

		public static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed).ToList(); }

		/// <summary>Registers a scene; the first registered is scene 0.</summary>
		public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

		/// <summary>Forgets every object, scene and routine: a fresh player.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear(); scenes.Clear(); routines.Clear();
			time = 0; quitRequested = false; pendingLevel = -1; sceneName = null;
			Input.Clear();
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad, builds the scene, then wakes what it built.</summary>
		public static void LoadScene(string name)
		{
			int index = scenes.FindIndex(s => s.name == name);
			if (index < 0) throw new ArgumentException("no scene named " + name);
			foreach (GameObject g in Live().Where(g => !Root(g).keepOnLoad)) Destroy(g);
			sceneName = name;
			int first = objects.Count;
			loading = true;
			try { scenes[index].build(); } finally { loading = false; }
			foreach (GameObject g in objects.Skip(first).ToList())
				foreach (Behaviour b in g.components.OfType<Behaviour>().ToList()) if (g.activeInHierarchy) Wake(b);
		}

		internal static void RequestLoad(int index) { pendingLevel = index; }

		static GameObject Root(GameObject g) { return g.transform.parent == null ? g : Root(g.transform.parent.gameObject); }

		static IEnumerable<GameObject> Children(GameObject g) { return Live().Where(c => c.transform.parent == g.transform); }

		internal static void Wake(Behaviour b)
		{
			if (!b.awake) { b.awake = true; Call(b, "Awake"); }
			if (b.enabled && !b.onEnabled && !b.destroyed && b.gameObject.activeInHierarchy) { b.onEnabled = true; Call(b, "OnEnable"); }
		}

		internal static void ActiveChanged(GameObject g, bool active)
		{
			if (loading) return;
			foreach (Behaviour b in g.components.OfType<Behaviour>().ToList())
			{
				if (active) Wake(b);
				else
				{
					KillRoutines(b);
					if (b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable"); }
				}
			}
			foreach (GameObject c in Children(g)) if (c.activeSelf) ActiveChanged(c, active);
		}

		internal static void Destroy(GameObject g)
		{
			if (g.destroyed) return;
			foreach (GameObject c in Children(g)) Destroy(c);
			g.destroyed = true;
			foreach (Component c in g.components) { c.destroyed = true; KillRoutines(c); }
			objects.Remove(g);
		}

		/// <summary>Calls a method by name, public or not, with no argument or one; true when the target has it.</summary>
		internal static bool Call(object target, string method, object arg = null)
		{
			var key = (target.GetType(), method, arg == null);
			if (!methods.TryGetValue(key, out MethodInfo m))
				methods[key] = m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
			if (m == null) return false;
			try { m.Invoke(m.IsStatic ? null : target, arg == null ? null : new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType) }); }
			catch (TargetInvocationException e) { Out.WriteLine("Exception in " + target.GetType().Name + "." + method + ": " + e.InnerException); }
			return true;
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		internal static void KillRoutines(Component owner)
		{
			foreach (Routine r in routines.Where(r => r.owner == (object)owner)) r.dead = true;
			routines.RemoveAll(r => r.dead);
		}

		static void Step(Routine r)
		{
			if (!r.body.MoveNext()) { r.dead = true; routines.Remove(r); return; }
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.due = time + (wait != null ? wait.seconds : deltaTime / 2);
		}

		static IEnumerable<Behaviour> Running()
		{
			return Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Behaviour>()).Where(b => b.enabled).ToList();
		}

		/// <summary>One frame: Start for new scripts, Update, due coroutines, OnGUI, then a pending level load.</summary>
		public static void Frame()
		{
			time += deltaTime;
			foreach (Behaviour b in Running()) if (!b.started && Alive(b)) { b.started = true; Call(b, "Start"); }
			foreach (Behaviour b in Running()) if (b.started && Alive(b)) Call(b, "Update");
			foreach (Routine r in routines.ToList())
				if (!r.dead && time + 1e-6 >= r.due) Step(r);
			foreach (Behaviour b in Running()) if (Alive(b)) Call(b, "OnGUI");
			Input.EndFrame();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadScene(scenes[level].name);
			}
		}

		static bool Alive(Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		public static void Run(double seconds)
		{
			for (int i = 0, n = (int)Math.Round(seconds * 60); i < n; i++) Frame();
		}

		/// <summary>A touch at screen pixel (x, y), origin bottom left, for one frame.</summary>
		public static void Tap(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.mouseDown = true;
			Frame();
		}

		/// <summary>The key goes down for one frame and comes up on the next.</summary>
		public static void Key(KeyCode key)
		{
			Input.keyDown = key;
			Frame();
			Input.keyUp = key;
			Frame();
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		internal static bool mouseDown;
		internal static KeyCode? keyDown, keyUp;
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
		public static bool GetKeyUp(KeyCode key) { return keyUp == key; }
		internal static void EndFrame() { mouseDown = false; keyDown = null; keyUp = null; }
		internal static void Clear() { EndFrame(); mousePosition = new Vector3(0, 0, 0); }
	}

	public enum KeyCode { None, Escape }

	public enum RuntimePlatform { Android }

	public static class Application
	{
		/// <summary>The game's Assets folder (src/); the player sets it, tests point it at a copy.</summary>
		public static string dataPath { get; set; }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string loadedLevelName { get { return Engine.sceneName; } }
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static void Quit() { Engine.Out.WriteLine("Application.Quit"); Engine.quitRequested = true; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
