// Stand-in of the Unity engine: application, screen, frame time, quality settings, resources and
// the small enums. The settings behind them are the host's (Host.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine {

public enum RuntimePlatform {
	OSXEditor = 0,
	OSXPlayer = 1,
	WindowsPlayer = 2,
	WindowsEditor = 7,
	IPhonePlayer = 8,
	Android = 11,
	LinuxPlayer = 13,
}

public enum TextAnchor {
	UpperLeft = 0,
	UpperCenter = 1,
	MiddleLeft = 3,
	MiddleCenter = 4,
	MiddleRight = 5,
	LowerLeft = 6,
	LowerCenter = 7,
}

public enum TextAlignment {
	Left = 0,
	Center = 1,
}

public enum FontStyle {
	Normal = 0,
}

public enum RenderingPath {
	VertexLit = 0,
}

public static class Application {
	internal static string levelName = "";

	public static int targetFrameRate { get; set; } = -1;

	public static RuntimePlatform platform { get { return Host.Platform; } }

	// "<save folder>/Game_Data", with '/' as Unity writes it.
	public static string dataPath { get { return Host.SaveFolderSlashed + "/Game_Data"; } }

	public static string persistentDataPath { get { return Host.SaveFolderSlashed; } }

	public static string loadedLevelName { get { return levelName; } }

	// The scene changes at the end of the frame.
	public static void LoadLevel(string name) { Host.pendingLevel = name; }

	public static void OpenURL(string url) { Host.Message("OpenURL " + url); }

	public static void Quit() { Host.QuitRequested = true; }
}

public static class Screen {
	internal static int w = 960, h = 640;
	static int pendingW, pendingH;

	public static int width { get { return w; } }

	public static int height { get { return h; } }

	public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

	// As Unity: the new size holds from the end of the current frame.
	public static void SetResolution(int width, int height, bool fullscreen) {
		pendingW = width;
		pendingH = height;
	}

	internal static void EndFrame() {
		if (pendingW > 0) { w = pendingW; h = pendingH; pendingW = pendingH = 0; }
	}

	internal static void Reset() { w = 960; h = 640; pendingW = pendingH = 0; sleepTimeout = SleepTimeout.SystemSetting; }
}

public static class SleepTimeout {
	public const int NeverSleep = -1;
	public const int SystemSetting = -2;
}

// Frame-based: 60 frames a game second, so runs repeat exactly.
public static class Time {
	internal static int frame;

	public static int frameCount { get { return frame; } }

	public static float time { get { return frame / 60f; } }

	public static float deltaTime { get { return 1f / 60f; } }

	public static float realtimeSinceStartup { get { return frame / 60f; } }
}

public static class QualitySettings {
	internal static int level;

	public static int vSyncCount { get; set; } = 1;

	public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }

	internal static void Reset() { vSyncCount = 1; level = 0; }
}

// <resources root>/<path>.txt is a TextAsset; art and sound are blank placeholders named after the
// path's last part; a GameObject is a prefab the host registered.
public static class Resources {
	static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>();
	static readonly Dictionary<string, GameObject> templates = new Dictionary<string, GameObject>();

	public static Object Load(string path) { return Load(path, null); }

	public static Object Load(string path, Type systemTypeInstance) {
		Type t = systemTypeInstance;
		if (t == null || t == typeof(Object) || t == typeof(TextAsset)) {
			TextAsset text = LoadText(path);
			if (text != null || t == typeof(TextAsset)) return text;
		}
		if (t == null || t == typeof(Object) || t == typeof(GameObject)) return Template(path);
		string key = t.Name + ":" + path;
		if (placeholders.TryGetValue(key, out Object found)) return found;
		string shortName = path.Substring(path.LastIndexOf('/') + 1);
		Object made = null;
		if (t == typeof(Material)) made = new Material(shortName);
		else if (t == typeof(AudioClip)) made = new AudioClip(shortName);
		else if (t == typeof(Font)) made = new Font(shortName);
		if (made != null) placeholders[key] = made;
		return made;
	}

	static TextAsset LoadText(string path) {
		string root = Host.ResourcesRoot;
		if (root == null) return null;
		string file = Path.Combine(root, path + ".txt");
		if (!File.Exists(file)) return null;
		// As Unity: the bytes as UTF-8, a byte-order mark included.
		string text = new UTF8Encoding(false).GetString(File.ReadAllBytes(file));
		return new TextAsset(Path.GetFileNameWithoutExtension(file), text);
	}

	static GameObject Template(string path) {
		if (!Host.Prefabs.ContainsKey(path)) return null;
		if (!templates.TryGetValue(path, out GameObject go)) {
			go = new GameObject(path) { prefab = path };
			templates[path] = go;
		}
		return go;
	}

	internal static void Reset() { placeholders.Clear(); templates.Clear(); }
}
}
