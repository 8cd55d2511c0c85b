// Stand-in of the Unity engine: the engine's side of the player loop (scene objects, script life
// cycle, messages, coroutines, scene changes), driven by the Player (stubs/Player) through the
// internal API below. Not part of Unity's public surface: everything here is internal.
//
// ---- Internal API for the Player ----------------------------------------------------------------
// Settings (set before the first frame; Reset keeps them):
//   string SaveFolder              save folder; dataPath = <it>/Game_Data, persistentDataPath = <it>
//                                  (default: ./save, made absolute)
//   RuntimePlatform Platform       Application.platform (default WindowsPlayer)
//   string ResourcesRoot           folder that Resources.Load reads <path>.txt from (default: the first
//                                  src/Resources found walking up from the current directory, then
//                                  from AppContext.BaseDirectory; null if none)
//   string ServerUrl               scheme://host:port every WWW goes to (env GAME_SERVER, default
//                                  http://127.0.0.1:8765)
//   TextWriter Log                 where print() and error lines go (default Console.Error)
//   List<string> SceneNames        the scene table's names; LoadLevel matches them ignoring case and
//                                  passes the table's spelling on (empty: names are taken as given)
//   Action<string> SceneBuilder    called with the scene name after the old scene is cleared; it
//                                  makes the scene's objects with CreateObject / AddComponent
//   void RegisterPrefab(string name, Action<GameObject> build)
//                                  Resources.Load(name) gives a prefab; Instantiate makes a root
//                                  "<name>(Clone)" and calls build(root); objects the builder makes
//                                  with CreateObject are ordinary scene objects that share the
//                                  root's DontDestroyOnLoad
// Objects:
//   GameObject CreateObject(string name, string tag = "Untagged", int layer = 0, Vector3 position = default)
//                                  (takes over an object Find made on demand under that name)
//   Component  go.AddComponent(Type type) / T go.AddComponent<T>()
//                                  a script (MonoBehaviour subclass): blank GUIStyle/AudioClip public
//                                  fields are filled, Awake runs, Start comes before its first Update;
//                                  or an engine component
//   void SetCollider(GameObject go, Rect guiRect, bool enabled = true)
//                                  a Collider that Physics.Raycast hits inside guiRect (GUI points)
//   GameObject FindExisting(string name)   like Find, without making one
//   T go.Peek<T>()                 an engine component if present (never adds one)
// Input (each takes effect in the next RunFrame; GUI points have their origin at the top left):
//   PressKey(KeyCode)              down for one frame (GetKeyDown), up the frame after (GetKeyUp)
//   HoldKey(KeyCode) / ReleaseKey(KeyCode)
//   Click(float x, float y)        mouse down and up in one frame at a GUI point
//   MouseDown(x, y) / MouseMove(x, y) / MouseUp(x, y)    for drags and held (repeat) buttons
//   TypeText(string)               into the focused GUI.TextField (or the only one drawn); '\b'
//                                  deletes a character, '\n' is kept as typed
//   FeedAxis(string name, float v) Input.GetAxis(name) for one frame
// Frames:
//   void LoadLevelNow(string name) clear the scene (DontDestroyOnLoad objects stay) and build `name`
//   void RunFrame()                one frame: web replies, input, Start, Update, Start of scripts
//                                  added meanwhile, coroutines, LateUpdate, OnGUI, then a pending
//                                  resolution change and LoadLevel
//   void Reset()                   back to an empty engine before the first frame (settings, scene
//                                  builder and prefabs kept)
// State for the screen dump:
//   string SceneName, int Frame, bool QuitRequested
//   IReadOnlyList<GameObject> Objects          the scene's objects, creation order
//   List<GuiItem> LastGui                      the GUI controls drawn in the last frame (Kind, Rect,
//                                              Text, Name)
//   Vector2 GuiTextPoint(GUIText)              pixel point: x = position.x*width + pixelOffset.x,
//                                              y from the top = height - (position.y*height + pixelOffset.y)
//   bool IsShown(GUIText)                      enabled and not parked at pixelOffset (-99,-99)
//   string MaterialName(Renderer)              the renderer's material name without copying it
//   List<string> Messages                      OpenURL lines, SendMessage with no receiver, exceptions
//   List<ScriptError> Errors, int ExceptionCount   exceptions from script code (Where, Exception)
// Every call into script code is wrapped: an exception is recorded and printed, and the frame goes on.
// Web requests run in the background and are waited for at the start of the next frame, so a reply
// is always there one frame later and runs repeat.
// --------------------------------------------------------------------------------------------------
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

internal sealed class ScriptError {
	internal string Where;
	internal Exception Exception;
	public override string ToString() { return Where + ": " + Exception; }
}

internal static class Host {
	// ---- settings ----
	internal static string SaveFolder = Path.GetFullPath("save");
	internal static RuntimePlatform Platform = RuntimePlatform.WindowsPlayer;
	internal static string ResourcesRoot = FindResourcesRoot();
	internal static string ServerUrl = Environment.GetEnvironmentVariable("GAME_SERVER") is string s && s != "" ? s : "http://127.0.0.1:8765";
	internal static TextWriter Log = Console.Error;
	internal static readonly List<string> SceneNames = new List<string>();
	internal static Action<string> SceneBuilder;
	internal static readonly Dictionary<string, Action<GameObject>> Prefabs = new Dictionary<string, Action<GameObject>>();

	internal static string SaveFolderSlashed { get { return SaveFolder.Replace('\\', '/').TrimEnd('/'); } }

	internal static void RegisterPrefab(string name, Action<GameObject> build) { Prefabs[name] = build; }

	static string FindResourcesRoot() {
		foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory }) {
			for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent) {
				string candidate = Path.Combine(d.FullName, "src", "Resources");
				if (Directory.Exists(candidate)) return candidate;
			}
		}
		return null;
	}

	// ---- state ----
	static readonly List<GameObject> objects = new List<GameObject>();
	static readonly Dictionary<string, GameObject> byName = new Dictionary<string, GameObject>();
	static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	static readonly List<Routine> routines = new List<Routine>();
	static readonly List<WWW> requests = new List<WWW>();
	static GameObject building;
	internal static string pendingLevel;

	internal static readonly List<string> Messages = new List<string>();
	internal static readonly List<ScriptError> Errors = new List<ScriptError>();
	internal static bool QuitRequested;

	internal static IReadOnlyList<GameObject> Objects { get { return objects; } }
	internal static string SceneName { get { return Application.levelName; } }
	internal static int Frame { get { return Time.frame; } }
	internal static int ExceptionCount { get { return Errors.Count; } }
	internal static List<GuiItem> LastGui { get { return GUI.lastDrawn; } }

	sealed class Routine {
		internal MonoBehaviour owner;
		internal IEnumerator steps;
		internal string where;
		internal WWW waitFor;
		internal int frame;
		internal bool done;
	}

	// ---- objects ----
	internal static GameObject CreateObject(string name, string tag = "Untagged", int layer = 0, Vector3 position = default) {
		GameObject go;
		if (byName.TryGetValue(name, out GameObject existing) && existing.onDemand) {
			go = existing;
			go.onDemand = false;
		} else {
			go = new GameObject(name);
			Add(go);
		}
		go.tag = tag;
		go.layer = layer;
		go.transform.position = position;
		if (building != null) go.owner = building;
		return go;
	}

	internal static void SetCollider(GameObject go, Rect guiRect, bool enabled = true) {
		Collider c = go.GetComponent<Collider>();
		c.screenRect = guiRect;
		c.on = enabled;
	}

	static void Add(GameObject go) {
		objects.Add(go);
		if (!byName.ContainsKey(go.name)) byName[go.name] = go;
	}

	internal static GameObject FindExisting(string name) {
		return name != null && byName.TryGetValue(name, out GameObject go) ? go : null;
	}

	// A name the scene lacks is made on demand, once; a "(Clone)" only comes from Instantiate.
	internal static GameObject Find(string name) {
		if (name == null) return null;
		if (byName.TryGetValue(name, out GameObject go)) return go;
		if (name.EndsWith("(Clone)", StringComparison.Ordinal)) return null;
		go = new GameObject(name) { onDemand = true };
		Add(go);
		return go;
	}

	internal static GameObject[] FindWithTag(string tag) {
		return objects.FindAll(o => o.tag == tag).ToArray();
	}

	internal static void Renamed(GameObject go, string old) {
		if (go.destroyed || !objects.Contains(go)) return;
		if (byName.TryGetValue(old, out GameObject held) && held == go) {
			byName.Remove(old);
			GameObject other = objects.Find(o => o != go && o.name == old);
			if (other != null) byName[old] = other;
		}
		if (!byName.ContainsKey(go.name)) byName[go.name] = go;
	}

	internal static GameObject Instantiate(GameObject original) {
		GameObject copy;
		if (original.prefab != null) {
			copy = new GameObject(original.prefab + "(Clone)");
			Add(copy);
			if (building != null) copy.owner = building;
			GameObject outer = building;
			building = copy;
			try { Prefabs[original.prefab](copy); } finally { building = outer; }
			return copy;
		}
		copy = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
		copy.transform.position = original.transform.position;
		copy.transform.localScale = original.transform.localScale;
		copy.transform.localRotation = original.transform.localRotation;
		Add(copy);
		return copy;
	}

	// ---- scripts ----
	static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();

	// Methods of that name, public or not, declared in the class or its bases (above MonoBehaviour).
	static MethodInfo[] Methods(Type type, string name) {
		if (methodCache.TryGetValue((type, name), out MethodInfo[] found)) return found;
		var list = new List<MethodInfo>();
		for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
			foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) list.Add(m);
			}
		}
		found = list.ToArray();
		methodCache[(type, name)] = found;
		return found;
	}

	static MethodInfo Method(Type type, string name, int parameters) {
		foreach (MethodInfo m in Methods(type, name)) {
			if (m.GetParameters().Length == parameters) return m;
		}
		return null;
	}

	static object Invoke(object target, MethodInfo m, object[] args, string where) {
		try {
			return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		} catch (Exception e) {
			ReportException(where, e);
			return null;
		}
	}

	static void Call(MonoBehaviour script, string method) {
		MethodInfo m = Method(script.GetType(), method, 0);
		if (m != null) Invoke(script, m, null, script.GetType().Name + "." + method);
	}

	internal static void ScriptAdded(MonoBehaviour script) {
		scripts.Add(script);
		Call(script, "Awake");
	}

	static bool Live(MonoBehaviour s) { return !s.gameObject.destroyed; }

	// Calls the method on every script of the object; a one-value method gets the value, converted
	// when its type differs; a coroutine method is started as one.
	internal static void SendMessage(GameObject go, string method, bool hasValue, object value) {
		bool received = false;
		foreach (Component c in go.components.ToArray()) {
			if (!(c is MonoBehaviour script)) continue;
			MethodInfo m = null;
			if (hasValue) m = Method(script.GetType(), method, 1) ?? Method(script.GetType(), method, 0);
			else m = Method(script.GetType(), method, 0);
			string where = script.GetType().Name + "." + method;
			if (m == null) {
				if (!hasValue && Method(script.GetType(), method, 1) != null) {
					received = true;
					Error("SendMessage " + method + " to " + go.name + ": " + where + " needs a value and none was given");
				}
				continue;
			}
			received = true;
			object[] args = null;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length == 1) {
				if (!TryConvert(value, ps[0].ParameterType, out object arg)) {
					Error("SendMessage " + method + " to " + go.name + ": cannot pass " + value.GetType().Name + " as " + ps[0].ParameterType.Name);
					continue;
				}
				args = new[] { arg };
			}
			object result = Invoke(script, m, args, where);
			if (result is IEnumerator steps) Run(script, steps, where);
		}
		if (!received) Error("SendMessage " + method + " has no receiver on " + go.name);
	}

	static bool TryConvert(object value, Type type, out object converted) {
		converted = value;
		if (value == null || type.IsInstanceOfType(value)) return true;
		try {
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			converted = target.IsEnum ? Enum.ToObject(target, value) : Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
			return true;
		} catch (Exception) {
			return false;
		}
	}

	// ---- coroutines ----
	internal static Coroutine StartCoroutine(MonoBehaviour script, string method) {
		MethodInfo m = Method(script.GetType(), method, 0);
		string where = script.GetType().Name + "." + method;
		if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) {
			Error("Coroutine '" + method + "' couldn't be started on " + script.gameObject.name);
			return new Coroutine();
		}
		if (Invoke(script, m, null, where) is IEnumerator steps) Run(script, steps, where);
		return new Coroutine();
	}

	static void Run(MonoBehaviour script, IEnumerator steps, string where) {
		var r = new Routine { owner = script, steps = steps, where = where, frame = Time.frame };
		Step(r);
		if (!r.done) routines.Add(r);
	}

	static void Step(Routine r) {
		try {
			if (r.steps.MoveNext()) r.waitFor = r.steps.Current as WWW;
			else r.done = true;
		} catch (Exception e) {
			ReportException(r.where + " (coroutine)", e);
			r.done = true;
		}
	}

	// Once a frame; `yield return null` waits a frame, a WWW until it is done.
	static void StepRoutines() {
		foreach (Routine r in routines.ToArray()) {
			if (r.done || r.frame == Time.frame || !Live(r.owner)) continue;
			if (r.waitFor != null && !r.waitFor.isDone) continue;
			r.frame = Time.frame;
			Step(r);
		}
		routines.RemoveAll(r => r.done || !Live(r.owner));
	}

	// ---- web ----
	internal static void RequestStarted(WWW www) { requests.Add(www); }

	static void SettleRequests() {
		foreach (WWW www in requests) {
			try { www.task.Wait(); } catch (Exception) { }
			www.Settle();
		}
		requests.Clear();
	}

	// ---- frames ----
	internal static void RunFrame() {
		SettleRequests();
		Time.frame++;
		Input.BeginFrame();
		Event.BeginFrame();
		GUI.BeginFrame();
		StartNew();
		foreach (MonoBehaviour s in scripts.ToArray()) {
			if (Live(s) && s.started && s.enabled) Call(s, "Update");
		}
		StartNew();
		StepRoutines();
		foreach (MonoBehaviour s in scripts.ToArray()) {
			if (Live(s) && s.started && s.enabled) Call(s, "LateUpdate");
		}
		foreach (MonoBehaviour s in scripts.ToArray()) {
			if (Live(s) && s.started && s.enabled) Call(s, "OnGUI");
		}
		GUI.EndFrame();
		Screen.EndFrame();
		if (pendingLevel != null) {
			string level = pendingLevel;
			pendingLevel = null;
			SwapScene(level);
		}
	}

	// Start for every enabled script that has not had it, including scripts those Starts add.
	static void StartNew() {
		while (true) {
			List<MonoBehaviour> fresh = scripts.FindAll(s => !s.started && s.enabled && Live(s));
			if (fresh.Count == 0) return;
			foreach (MonoBehaviour s in fresh) {
				s.started = true;
				Call(s, "Start");
			}
		}
	}

	internal static void LoadLevelNow(string name) {
		pendingLevel = null;
		SwapScene(name);
	}

	static void SwapScene(string name) {
		string scene = name;
		if (SceneNames.Count > 0) {
			scene = SceneNames.Find(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
			if (scene == null) {
				Error("Level '" + name + "' couldn't be loaded: it is not in the scene table");
				return;
			}
		}
		var keep = new List<GameObject>();
		foreach (GameObject go in objects) {
			if (go.persistent || (go.owner != null && go.owner.persistent)) keep.Add(go);
			else go.destroyed = true;
		}
		scripts.RemoveAll(s => !Live(s));
		routines.RemoveAll(r => !Live(r.owner));
		objects.Clear();
		byName.Clear();
		foreach (GameObject go in keep) Add(go);
		Application.levelName = scene;
		GUI.SceneChanged();
		SceneBuilder?.Invoke(scene);
	}

	internal static void Reset() {
		SettleRequests();
		foreach (GameObject go in objects) go.destroyed = true;
		objects.Clear();
		byName.Clear();
		scripts.Clear();
		routines.Clear();
		building = null;
		pendingLevel = null;
		Application.levelName = "";
		Application.targetFrameRate = -1;
		Messages.Clear();
		Errors.Clear();
		QuitRequested = false;
		Time.frame = 0;
		Input.Reset();
		GUI.Reset();
		Screen.Reset();
		QualitySettings.Reset();
		Random.Reset();
		Resources.Reset();
	}

	// ---- input ----
	internal static void PressKey(KeyCode key) { Input.Press(key); }
	internal static void HoldKey(KeyCode key) { Input.Hold(key); }
	internal static void ReleaseKey(KeyCode key) { Input.Release(key); }
	internal static void Click(float x, float y) { Input.Click(x, y); }
	internal static void MouseDown(float x, float y) { Input.MouseDown(x, y); }
	internal static void MouseMove(float x, float y) { Input.MouseMove(x, y); }
	internal static void MouseUp(float x, float y) { Input.MouseUp(x, y); }
	internal static void FeedAxis(string name, float value) { Input.Axis(name, value); }
	internal static void TypeText(string text) { Input.Queue(() => GUI.typed = (GUI.typed ?? "") + text); }

	// ---- screen dump ----
	internal static Vector2 GuiTextPoint(GUIText t) {
		Vector2 a = t.AnchorPoint();
		return new Vector2(a.x, Screen.height - a.y);
	}

	internal static bool IsShown(GUIText t) {
		return t.enabled && !(t.pixelOffset.x == -99f && t.pixelOffset.y == -99f);
	}

	internal static string MaterialName(Renderer r) { return r.Current?.name ?? ""; }

	// ---- messages ----
	internal static void Message(string line) { Messages.Add(line); }

	internal static void Error(string line) {
		Messages.Add(line);
		Log.WriteLine(line);
	}

	static void ReportException(string where, Exception e) {
		Errors.Add(new ScriptError { Where = where, Exception = e });
		Messages.Add("exception in " + where + ": " + e.GetType().Name + ": " + e.Message);
		Log.WriteLine("Exception in " + where + ": " + e);
	}
}
}
