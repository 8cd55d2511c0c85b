// Stand-in of the Unity player: one run of the game. It starts the engine stand-in on a scene,
// feeds it the player's commands a frame at a time and prints what the screen shows, as text.
// Program.cs drives it from a terminal or a file; the tests drive it in-process.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Player {

public sealed class Session {
	// key, click, drag and press run the input's frames and then more, one game second in all, so
	// the controllers (which act once EnterCnt reaches KDB.KeyResponse, 40 OnGUI calls by default)
	// have acted when the command's output is printed.
	public const int FramesAfterInput = 59;

	static SceneTable table;
	static bool started;

	readonly StringWriter output = new StringWriter(CultureInfo.InvariantCulture);
	readonly List<(string Label, Rect Rect)> buttons = new List<(string, Rect)>();

	public bool Ended { get; private set; }
	public int Exceptions { get { return Host.ExceptionCount; } }

	Session() { }

	// A fresh run, as a program start: the engine is emptied, the game's static fields get their
	// initial values again (a new process would have them), and `scene` is loaded and run one frame.
	public static Session Start(string saveDir, string scene = "Title01", string platform = "WindowsPlayer") {
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		var s = new Session();
		Host.Reset();
		Host.Log = s.output;
		Host.SaveFolder = Path.GetFullPath(saveDir);
		Host.Platform = Enum.Parse<RuntimePlatform>(platform, true);
		if (started) InitialStatics();
		started = true;
		if (table == null) {
			table = SceneTable.Load(Path.Combine(AppContext.BaseDirectory, "scenes.txt"));
			table.Install();
		}
		table.Colliders.Clear();
		Host.LoadLevelNow(scene);
		s.Run(1);
		return s;
	}

	// The game's static fields as a new process has them: zeroed, then the static initialisers.
	static void InitialStatics() {
		Type[] types = typeof(CTitle).Assembly.GetTypes().Where(t => !t.Name.StartsWith("<") && !t.IsGenericTypeDefinition).ToArray();
		foreach (Type t in types) {
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			}
		}
		// ConstructorInfo.Invoke would not run an initialiser a second time; its code is called as is.
		foreach (Type t in types) {
			if (t.TypeInitializer != null) unsafe { ((delegate*<void>)t.TypeInitializer.MethodHandle.GetFunctionPointer())(); }
		}
	}

	// What was printed since the last call (the start's frame, or frames run meanwhile).
	public string Flush() {
		string s = output.ToString();
		output.GetStringBuilder().Clear();
		return s;
	}

	// Runs one command line and returns what it printed.
	public string Do(string line) {
		string[] w = (line ?? "").Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string cmd = w.Length > 0 ? w[0].ToLowerInvariant() : "";
		string arg = w.Length > 1 ? w[1].Trim() : "";
		if (Ended && cmd != "") { output.WriteLine("the game has ended"); return Flush(); }
		switch (cmd) {
			case "": break;
			case "key":
				if (!TryKey(arg, out KeyCode key)) { output.WriteLine("no key " + arg); break; }
				Host.PressKey(key);
				Run(1 + FramesAfterInput);
				break;
			case "click":
				string[] xy = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (xy.Length != 2 || !float.TryParse(xy[0], CultureInfo.InvariantCulture, out float x) || !float.TryParse(xy[1], CultureInfo.InvariantCulture, out float y)) { output.WriteLine("click X Y"); break; }
				Host.Click(x, y);
				Run(1 + FramesAfterInput);
				break;
			case "drag":
				// mouse down at (X1,Y1), moved to (X2,Y2) while held, up there: one frame each
				float[] d = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(v => float.TryParse(v, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
				if (d.Length != 4 || d.Any(float.IsNaN)) { output.WriteLine("drag X1 Y1 X2 Y2"); break; }
				Host.MouseDown(d[0], d[1]);
				Run(1);
				Host.MouseMove(d[2], d[3]);
				Run(1);
				Host.MouseUp(d[2], d[3]);
				Run(1 + FramesAfterInput - 2);
				break;
			case "press":
				if (!int.TryParse(arg, out int n) || n < 1 || n > buttons.Count) { output.WriteLine("no button " + arg + " on the last screen"); break; }
				Rect r = buttons[n - 1].Rect;
				Host.Click(r.x + r.width / 2f, r.y + r.height / 2f);
				Run(1 + FramesAfterInput);
				break;
			case "type":
				Host.TypeText(arg);
				Run(1);
				break;
			case "wait":
				if (!int.TryParse(arg == "" ? "1" : arg, out int frames) || frames < 1) { output.WriteLine("wait N"); break; }
				Run(frames);
				break;
			case "screen":
				Run(1);
				if (!Ended) PrintScreen();
				break;
			case "objects":
				Run(1);
				if (!Ended) PrintObjects(arg);
				break;
			case "quit":
				Ended = true;
				output.WriteLine("quit; exceptions: " + Host.ExceptionCount);
				break;
			default:
				output.WriteLine("commands: key NAME, click X Y, drag X1 Y1 X2 Y2, press N, type TEXT, wait N, screen, objects [PREFIX], quit");
				break;
		}
		return Flush();
	}

	// A KeyCode name, ignoring case; Up, Down, Left and Right stand for the arrows.
	static bool TryKey(string name, out KeyCode key) {
		foreach (string n in new[] { name, name + "Arrow" }) {
			if (!int.TryParse(n, out _) && Enum.TryParse(n, true, out key) && Enum.IsDefined(key)) return true;
		}
		key = 0;
		return false;
	}

	// Frames, until the game quits.
	void Run(int frames) {
		for (int i = 0; i < frames && !Ended; i++) {
			table.PlaceColliders();
			Host.RunFrame();
			if (Host.QuitRequested) {
				Ended = true;
				PrintMessages();
				output.WriteLine("the game quit (Application.Quit); exceptions: " + Host.ExceptionCount);
			}
		}
	}

	void PrintScreen() {
		output.WriteLine("scene " + Host.SceneName + "  (" + Screen.width + "x" + Screen.height + ", frame " + Host.Frame + ")");
		var texts = new List<(Vector2 At, string Line)>();
		foreach (GameObject go in Host.Objects) {
			GUIText t = go.Peek<GUIText>();
			if (t != null && Host.IsShown(t) && !string.IsNullOrEmpty(t.text) && t.Current.color.a > 0f && OnScreen(t.GetScreenRect())) {
				Vector2 p = Host.GuiTextPoint(t);
				texts.Add((p, go.name + " " + At(p) + ": " + Indented(t.text)));
			}
			TextMesh m = go.Peek<TextMesh>();
			Renderer rd = go.Peek<Renderer>();
			if (m != null && !string.IsNullOrEmpty(m.text) && (rd == null || rd.enabled)) {
				Vector2 p = SceneTable.ToGui(go.transform.position);
				texts.Add((p, go.name + " " + At(p) + ": " + Indented(m.text)));
			}
		}
		foreach (var t in texts.OrderBy(t => Math.Round(t.At.y)).ThenBy(t => t.At.x)) output.WriteLine("  " + t.Line);
		foreach (GuiItem g in Host.LastGui) {
			if (g.Kind == "Label" && g.Text != "") output.WriteLine("  label " + RectText(g.Rect) + ": " + Indented(g.Text));
		}
		buttons.Clear();
		foreach (GuiItem g in Host.LastGui) {
			if (g.Kind == "Label" || g.Rect.width <= 0f || g.Rect.height <= 0f) continue;
			string label = (g.Kind == "Button" ? "" : g.Kind + " ") + (g.Name != "" ? g.Name + " " : "") + (g.Text != "" ? "\"" + g.Text + "\"" : "");
			buttons.Add((label.Trim(), g.Rect));
		}
		foreach (SceneTable.Placed c in table.Colliders) {
			Renderer shown = (c.ShownWith == null ? c.Object : Host.FindExisting(c.ShownWith))?.Peek<Renderer>();
			if (shown == null || shown.enabled) buttons.Add((c.Object.name, c.Object.GetComponent<Collider>().screenRect));
		}
		if (buttons.Count > 0) output.WriteLine("buttons:");
		for (int i = 0; i < buttons.Count; i++) output.WriteLine("  " + (i + 1) + " " + RectText(buttons[i].Rect) + (buttons[i].Label != "" ? " " + buttons[i].Label : ""));
		PrintMessages();
	}

	void PrintMessages() {
		if (Host.Messages.Count == 0) return;
		output.WriteLine("messages:");
		foreach (string m in Host.Messages) output.WriteLine("  " + m);
		Host.Messages.Clear();
	}

	void PrintObjects(string prefix) {
		foreach (GameObject go in Host.Objects) {
			Renderer r = go.Peek<Renderer>();
			if (r == null || !r.enabled || !go.name.StartsWith(prefix, StringComparison.Ordinal)) continue;
			Vector3 p = go.transform.position;
			output.WriteLine("  " + go.name + " (" + N(p.x) + "," + N(p.y) + "," + N(p.z) + ") " + Host.MaterialName(r));
		}
	}

	// Some part of the rectangle (pixels, origin bottom left) is inside the screen.
	static bool OnScreen(Rect r) {
		return r.x < Screen.width && r.x + r.width > 0f && r.y < Screen.height && r.y + r.height > 0f;
	}

	static string At(Vector2 p) { return "(" + N(p.x) + "," + N(p.y) + ")"; }

	static string RectText(Rect r) { return "[" + N(r.x) + "," + N(r.y) + " " + N(r.width) + "x" + N(r.height) + "]"; }

	static string N(float v) { return Math.Round(v, 1).ToString(CultureInfo.InvariantCulture); }

	static string Indented(string text) { return text.Replace("\n", "\n      "); }
}
}
