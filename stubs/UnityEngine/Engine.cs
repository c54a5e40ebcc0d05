// Stand-in for the Unity engine: the player loop that Unity runs, driven by the host and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Not a Unity type: the scene list, the frame loop and the console of this stand-in.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();
		public static readonly List<string> Log = new List<string>();
		public static Action<string> Output;
		public static int sceneIndex = -1;
		internal static bool building;
		static int pendingScene = -1;
		static float fixedTime;
		static GameObject hovered, pressed;

		class Timer { public MonoBehaviour owner; public string method; public Object target; public IEnumerator routine; public float left; }
		static readonly List<Timer> timers = new List<Timer>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Say(string line) { Log.Add(line); Output?.Invoke(line); }

		/// <summary>Builds the scene now: its objects go, the builder makes the new ones, then each active object wakes.</summary>
		public static void Load(int index)
		{
			foreach (var g in Objects.ToArray()) g.destroyed = true;
			Objects.Clear();
			timers.Clear();
			hovered = pressed = null;
			fixedTime = 0;
			pendingScene = -1;
			sceneIndex = index;
			building = true;
			try { Scenes[index].build(); }
			finally { building = false; }
			foreach (var g in Objects.ToArray()) if (g.activeInHierarchy) Wake(g);
		}

		internal static void RequestLoad(string name)
		{
			int i = Scenes.FindIndex(s => s.name == name);
			if (i < 0) Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings.");
			else pendingScene = i;
		}

		internal static void RequestLoad(int index)
		{
			if (index < 0 || index >= Scenes.Count) Debug.LogError($"Scene with build index {index} couldn't be loaded.");
			else pendingScene = index;
		}

		/// <summary>Takes a built object and its children out of the running scene: a prefab.</summary>
		public static GameObject Prefab(GameObject g)
		{
			Objects.Remove(g);
			foreach (var c in g.transform.children) Prefab(c.gameObject);
			return g;
		}

		internal static void Wake(GameObject g)
		{
			foreach (var c in g.components.OfType<MonoBehaviour>().ToArray())
				if (!c.awoken) { c.awoken = true; Call(c, "Awake", null); }
			foreach (var t in g.transform.children.ToArray())
				if (t.gameObject.activeInHierarchy) Wake(t.gameObject);
		}

		/// <summary>Calls a script's method by name, private ones too; true when the script has it.</summary>
		internal static bool Call(MonoBehaviour target, string name, object arg)
		{
			var type = target.GetType();
			if (!methods.TryGetValue((type, name), out var m))
			{
				for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[(type, name)] = m;
			}
			if (m == null) return false;
			try
			{
				var result = m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null);
				if (result is IEnumerator routine) StartCoroutine(target, routine);
			}
			catch (TargetInvocationException e) { Say("Exception: " + e.InnerException); }
			catch (ArgumentException e) { Say("Exception: " + e.Message); }
			return true;
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time) =>
			timers.Add(new Timer { owner = owner, method = method, left = time });

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var t = new Timer { owner = owner, routine = routine };
			if (Step(t)) timers.Add(t);
		}

		static bool Step(Timer t)
		{
			try
			{
				if (!t.routine.MoveNext()) return false;
				// Only WaitForSeconds delays a coroutine; any other yielded value, a Coroutine
				// included, counts as no wait, unlike Unity, which waits for a yielded Coroutine
				// to finish.
				t.left = t.routine.Current is WaitForSeconds w ? w.seconds : 0;
				return true;
			}
			catch (Exception e) { Say("Exception: " + e); return false; }
		}

		internal static void Destroy(Object obj, float time)
		{
			if (obj is null) return;
			timers.Add(new Timer { target = obj, left = time });
		}

		static void Remove(Object obj)
		{
			if (obj is Component c) { c.destroyed = true; c.go.components.Remove(c); return; }
			var g = (GameObject)obj;
			g.transform.parent = null;
			foreach (var d in All(g)) { d.destroyed = true; Objects.Remove(d); }
		}

		static IEnumerable<GameObject> All(GameObject g) =>
			new[] { g }.Concat(g.transform.children.ToArray().SelectMany(c => All(c.gameObject)));

		static IEnumerable<MonoBehaviour> Live() =>
			Objects.ToArray().Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray()).Where(c => c.enabled && !c.Gone);

		static void Each(string message)
		{
			foreach (var c in Live()) if (c.started && !c.Gone && c.gameObject.activeInHierarchy) Call(c, message, null);
		}

		static void StartNew()
		{
			MonoBehaviour[] fresh;
			while ((fresh = Live().Where(c => !c.started).ToArray()).Length > 0)
				foreach (var c in fresh) { c.started = true; Call(c, "Start", null); }
		}

		/// <summary>One frame of 1/60 s: Start, FixedUpdate steps, pointer messages, Update, Invoke and coroutines, OnGUI,
		/// then the destroys and the scene load that the frame asked for.</summary>
		public static void Frame()
		{
			Time.frameCount++;
			// Every frame lasts exactly timeScale/60 s whatever real time passes, unlike Unity,
			// which measures each frame; with the default 0.02 s fixed step the loop below runs
			// FixedUpdate in five frames of six and skips it in the sixth.
			Time.deltaTime = Time.timeScale / 60f;
			StartNew();
			for (fixedTime += Time.deltaTime; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime)
			{
				Each("FixedUpdate");
				foreach (var g in Objects.ToArray()) g.GetComponent<Rigidbody>()?.Step();
			}
			Pointer();
			Each("Update");
			foreach (var t in timers.ToArray())
			{
				if (t.owner is not null && t.owner.Gone) { timers.Remove(t); continue; }
				// A coroutine started earlier in this frame, in Start or Update, is already
				// counted down here, so one that yields null resumes in the same frame it started,
				// while Unity resumes it in the next frame.
				if ((t.left -= Time.deltaTime) > 0) continue;
				if (t.routine != null) { if (!Step(t)) timers.Remove(t); continue; }
				if (t.target is null) { timers.Remove(t); Call(t.owner, t.method, null); }
			}
			GUI.matrix = Matrix4x4.identity;
			GUI.drawn.Clear();
			Each("OnGUI");
			Input.EndFrame();
			foreach (var t in timers.ToArray())
				if (t.target is not null && t.left <= 0) { timers.Remove(t); if (!t.target.Gone) Remove(t.target); }
			if (pendingScene >= 0) Load(pendingScene);
		}

		public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

		static void SendAll(GameObject g, string message)
		{
			if (g != null) foreach (var c in g.components.OfType<MonoBehaviour>().ToArray()) Call(c, message, null);
		}

		/// <summary>The pointer: the topmost GUITexture under it, else the collider the main camera's ray hits.
		/// As on a phone, the first touch also moves the mouse and presses (Began) or releases (Ended) Fire1.</summary>
		static void Pointer()
		{
			if (Input.touchCount > 0)
			{
				Input.mousePosition = Input.touches[0].position;
				if (Input.touches[0].phase == TouchPhase.Began) Input.Press("Fire1");
				if (Input.touches[0].phase == TouchPhase.Ended) Input.Release("Fire1");
			}
			var p = Input.mousePosition;
			var over = Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<GUITexture>())
				.Where(t => t != null && t.enabled && t.HitTest(p)).OrderByDescending(t => t.transform.position.z)
				.FirstOrDefault()?.gameObject;
			if (over == null && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(p), out var hit))
				over = hit.collider.gameObject;
			if (over != hovered)
			{
				SendAll(hovered, "OnMouseExit");
				SendAll(over, "OnMouseEnter");
				hovered = over;
			}
			if (Input.GetButtonDown("Fire1") && over != null) { pressed = over; SendAll(over, "OnMouseDown"); }
			if (Input.GetButtonUp("Fire1") && pressed != null) { SendAll(pressed, "OnMouseUp"); pressed = null; }
		}
	}
}
