// Stand-in of the Unity engine: keyboard, mouse and touch input, fed by the host (Host.cs) a frame
// at a time.
using System;
using System.Collections.Generic;

namespace UnityEngine {

public enum KeyCode {
	Return = 13,
	Escape = 27,
	A = 97,
	C = 99,
	S = 115,
	X = 120,
	Z = 122,
	Keypad1 = 257,
	Keypad2 = 258,
	Keypad3 = 259,
	Keypad4 = 260,
	Keypad6 = 262,
	Keypad7 = 263,
	Keypad8 = 264,
	Keypad9 = 265,
	UpArrow = 273,
	DownArrow = 274,
	RightArrow = 275,
	LeftArrow = 276,
	Home = 278,
	F1 = 282,
	F2 = 283,
	F11 = 292,
	F12 = 293,
	Menu = 319,
	JoystickButton0 = 330,
	JoystickButton1 = 331,
	JoystickButton2 = 332,
	JoystickButton4 = 334,
	JoystickButton5 = 335,
	JoystickButton6 = 336,
	JoystickButton7 = 337,
}

public enum TouchPhase {
	Began = 0,
	Moved = 1,
	Stationary = 2,
	Ended = 3,
}

public struct Touch {
	public TouchPhase phase { get; set; }
	public Vector2 position { get; set; }
}

public static class Input {
	static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
	static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
	static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
	static readonly List<KeyCode> releaseNext = new List<KeyCode>();
	static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
	static readonly List<Action> queued = new List<Action>();

	internal static KeyCode firstDown;            // the first key that went down this frame, or 0
	internal static Vector3 mouse;                // screen point, origin bottom left
	internal static bool mouseDown, mouseUp, mouseHeld;
	internal static Vector2 guiDown, guiUp, guiNow;   // GUI points, origin top left

	public static bool GetKey(KeyCode key) { return held.Contains(key) || down.Contains(key); }
	public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
	public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

	public static bool GetMouseButton(int button) { return button == 0 && (mouseHeld || mouseDown); }
	public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
	public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

	public static Vector3 mousePosition { get { return mouse; } }

	public static float GetAxis(string axisName) {
		return axes.TryGetValue(axisName, out float v) ? v : 0f;
	}

	public static int touchCount { get { return 0; } }

	// There are never touches here; Unity throws for an index past touchCount.
	public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }

	// ---- fed by the host; each takes effect in the next frame ----

	internal static void Queue(Action a) { queued.Add(a); }

	internal static void Press(KeyCode k) { Queue(() => { Down(k); releaseNext.Add(k); }); }
	internal static void Hold(KeyCode k) { Queue(() => Down(k)); }
	internal static void Release(KeyCode k) { Queue(() => Up(k)); }
	internal static void Axis(string name, float value) { Queue(() => axes[name] = value); }

	internal static void Click(float x, float y) {
		Queue(() => { MoveTo(x, y); mouseDown = true; mouseUp = true; guiDown = guiUp = guiNow; });
	}
	internal static void MouseDown(float x, float y) {
		Queue(() => { MoveTo(x, y); mouseDown = true; mouseHeld = true; guiDown = guiNow; });
	}
	internal static void MouseMove(float x, float y) { Queue(() => MoveTo(x, y)); }
	internal static void MouseUp(float x, float y) {
		Queue(() => { MoveTo(x, y); mouseUp = true; mouseHeld = false; guiUp = guiNow; });
	}

	static void MoveTo(float x, float y) {
		guiNow = new Vector2(x, y);
		mouse = new Vector3(x, Screen.height - y, 0f);
	}

	static void Down(KeyCode k) {
		if (held.Add(k)) {
			down.Add(k);
			if (firstDown == 0) firstDown = k;
		}
	}

	static void Up(KeyCode k) {
		if (held.Remove(k)) up.Add(k);
	}

	// Start of a frame: last frame's one-frame keys are let go, then what was fed is applied.
	internal static void BeginFrame() {
		down.Clear();
		up.Clear();
		axes.Clear();
		firstDown = 0;
		mouseDown = mouseUp = false;
		foreach (KeyCode k in releaseNext) Up(k);
		releaseNext.Clear();
		Action[] now = queued.ToArray();
		queued.Clear();
		foreach (Action a in now) a();
	}

	internal static void Reset() {
		held.Clear(); down.Clear(); up.Clear(); releaseNext.Clear(); axes.Clear(); queued.Clear();
		firstDown = 0;
		mouse = new Vector3(0f, 0f, 0f);
		mouseDown = mouseUp = mouseHeld = false;
		guiDown = guiUp = guiNow = Vector2.zero;
	}
}

public class Event {
	static readonly Event frameEvent = new Event();

	Event() { }

	public KeyCode keyCode { get; set; }

	// One event a frame: it carries the key that went down in this frame (0 if none).
	public static Event current { get { return frameEvent; } }

	internal static void BeginFrame() { frameEvent.keyCode = Input.firstDown; }
}
}
