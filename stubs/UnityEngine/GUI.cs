// Stand-in of the Unity engine: the immediate-mode GUI (buttons, text fields, labels). Nothing is
// drawn; each control is recorded for the host's screen dump and hit-tested against the host's mouse.
using System.Collections.Generic;

namespace UnityEngine {

// One control drawn in a frame (for the host).
internal sealed class GuiItem {
	internal string Kind;    // "Button", "RepeatButton", "TextField", "Label"
	internal Rect Rect;      // GUI points, origin top left
	internal string Text;
	internal string Name;    // SetNextControlName, or ""
	internal string Key;     // focus key of a text field (its name, or "#<n>" when unnamed)
}

public class GUI {
	GUI() { }

	static List<GuiItem> drawn = new List<GuiItem>();
	internal static List<GuiItem> lastDrawn = new List<GuiItem>();
	static string nextName;
	static string focus = "";
	static int controlCount, fieldCount;
	static int hot = -1;          // the control the mouse went down on, kept until it goes up
	static bool downTaken;
	internal static string typed;   // text the host typed, for the focused text field this frame
	static bool typedToFirst;

	public static bool Button(Rect position, string text, GUIStyle style) { return DoButton(position, text, false); }

	public static bool Button(Rect position, string text) { return DoButton(position, text, false); }

	public static bool RepeatButton(Rect position, string text, GUIStyle style) { return DoButton(position, text, true); }

	public static string TextField(Rect position, string text, int maxLength, GUIStyle style) { return DoTextField(position, text, maxLength); }

	public static string TextField(Rect position, string text, int maxLength) { return DoTextField(position, text, maxLength); }

	public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }

	public static void Label(Rect position, string text) {
		drawn.Add(new GuiItem { Kind = "Label", Rect = position, Text = text ?? "", Name = "" });
	}

	public static void SetNextControlName(string name) { nextName = name; }

	public static void FocusControl(string name) { focus = name ?? ""; }

	public static string GetNameOfFocusedControl() { return focus.StartsWith("#") ? "" : focus; }

	// As Unity's IMGUI: the first control drawn under the mouse-down point takes the mouse; a
	// button fires when the mouse goes up inside it, a repeat button in every frame it is held there.
	static bool DoButton(Rect r, string text, bool repeat) {
		int id = controlCount++;
		drawn.Add(new GuiItem { Kind = repeat ? "RepeatButton" : "Button", Rect = r, Text = text ?? "", Name = TakeName() });
		if (Input.mouseDown && !downTaken && r.Contains(Input.guiDown)) {
			downTaken = true;
			hot = id;
		}
		if (hot != id) return false;
		if (!repeat) return Input.mouseUp && r.Contains(Input.guiUp);
		return (Input.mouseHeld || Input.mouseUp || Input.mouseDown) && r.Contains(Input.guiNow);
	}

	// A click in the field focuses it; typed text goes to the focused field, or to the only one.
	static string DoTextField(Rect r, string text, int maxLength) {
		controlCount++;
		string name = TakeName();
		string key = name != "" ? name : "#" + fieldCount;
		fieldCount++;
		if (Input.mouseDown && !downTaken && r.Contains(Input.guiDown)) {
			downTaken = true;
			focus = key;
		}
		string result = text ?? "";
		if (typed != null && (key == focus || typedToFirst)) {
			foreach (char c in typed) {
				if (c == '\b') { if (result.Length > 0) result = result.Substring(0, result.Length - 1); }
				else if (result.Length < maxLength) result += c;
			}
			focus = key;
			typed = null;
		}
		drawn.Add(new GuiItem { Kind = "TextField", Rect = r, Text = result, Name = name, Key = key });
		return result;
	}

	static string TakeName() {
		string n = nextName ?? "";
		nextName = null;
		return n;
	}

	internal static void BeginFrame() {
		lastDrawn = drawn;
		drawn = new List<GuiItem>();
		controlCount = 0;
		fieldCount = 0;
		downTaken = false;
		nextName = null;
		// As Unity handles the mouse event before the keys: a click on a text field drawn last frame
		// focuses it before anything typed in this frame is placed.
		if (Input.mouseDown) {
			foreach (GuiItem g in lastDrawn) {
				if (g.Kind == "Label" || !g.Rect.Contains(Input.guiDown)) continue;
				if (g.Kind == "TextField") focus = g.Key;
				break;
			}
		}
		// Typed text goes to the first field drawn when no field drawn last frame has the focus and
		// at most one was drawn.
		int fields = 0;
		bool focusShown = false;
		foreach (GuiItem g in lastDrawn) {
			if (g.Kind != "TextField") continue;
			fields++;
			if (g.Key == focus) focusShown = true;
		}
		typedToFirst = !focusShown && fields <= 1;
	}

	// End of a frame: the mouse is let go of when it went up; typed text that found no field is reported.
	internal static void EndFrame() {
		if (Input.mouseUp || !Input.mouseHeld) hot = -1;
		if (typed != null) {
			Host.Message("typed text found no text field: " + typed);
			typed = null;
		}
	}

	// A new scene has drawn nothing yet and holds no focus.
	internal static void SceneChanged() {
		drawn = new List<GuiItem>();
		lastDrawn = new List<GuiItem>();
		focus = "";
		hot = -1;
	}

	internal static void Reset() {
		drawn = new List<GuiItem>();
		lastDrawn = new List<GuiItem>();
		nextName = null;
		focus = "";
		hot = -1;
		typed = null;
	}
}
}
