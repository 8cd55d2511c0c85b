// Stand-in of the Unity player: reads the scene table (scenes.txt, its format is documented at its
// top) and builds a scene's or a prefab's objects with the engine stand-in's host API.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Player {

sealed class SceneTable {
	sealed class Item {
		internal string Name;
		internal string[] Classes;
		internal List<KeyValuePair<string, string>> Settings = new List<KeyValuePair<string, string>>();
	}

	// A collider placed in world units, set on the screen again when the screen's size changes.
	internal sealed class Placed {
		internal GameObject Object;
		internal float X, Y, W, H;
		internal string ShownWith;
	}

	readonly Dictionary<string, List<Item>> scenes = new Dictionary<string, List<Item>>();
	readonly Dictionary<string, List<Item>> prefabs = new Dictionary<string, List<Item>>();
	readonly List<string> sceneOrder = new List<string>();
	internal readonly List<Placed> Colliders = new List<Placed>();

	static readonly HashSet<string> objectKeys = new HashSet<string> { "tag", "layer", "pos", "offset", "hidden", "text", "collider", "shownwith" };
	static readonly Assembly game = typeof(CTitle).Assembly;
	static readonly Assembly engine = typeof(GameObject).Assembly;

	internal static SceneTable Load(string path) {
		var table = new SceneTable();
		List<Item> current = null;
		int n = 0;
		foreach (string raw in File.ReadAllLines(path)) {
			n++;
			string line = raw.Trim();
			if (line == "" || line.StartsWith("#")) continue;
			if (line.StartsWith("[") && line.EndsWith("]")) {
				string head = line.Substring(1, line.Length - 2).Trim();
				current = new List<Item>();
				if (head.StartsWith("Prefab ")) table.prefabs[head.Substring(7).Trim()] = current;
				else { table.scenes[head] = current; table.sceneOrder.Add(head); }
				continue;
			}
			int colon = line.IndexOf(':');
			if (current == null || colon < 0) throw new FormatException(path + ":" + n + ": expected [Scene] or 'Name : Classes | settings'");
			var item = new Item { Name = line.Substring(0, colon).Trim() };
			string rest = line.Substring(colon + 1);
			int bar = rest.IndexOf('|');
			string classes = bar < 0 ? rest : rest.Substring(0, bar);
			item.Classes = classes.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (bar >= 0) item.Settings = Settings(rest.Substring(bar + 1));
			current.Add(item);
		}
		return table;
	}

	// key=value pairs separated by blanks; a value may be double-quoted; a bare key means "true".
	static List<KeyValuePair<string, string>> Settings(string s) {
		var list = new List<KeyValuePair<string, string>>();
		int i = 0;
		while (i < s.Length) {
			if (s[i] == ' ' || s[i] == '\t') { i++; continue; }
			int start = i;
			while (i < s.Length && s[i] != '=' && s[i] != ' ') i++;
			string key = s.Substring(start, i - start);
			string value = "true";
			if (i < s.Length && s[i] == '=') {
				i++;
				if (i < s.Length && s[i] == '"') {
					int end = s.IndexOf('"', i + 1);
					if (end < 0) end = s.Length;
					value = s.Substring(i + 1, end - i - 1);
					i = end + 1;
				} else {
					start = i;
					while (i < s.Length && s[i] != ' ') i++;
					value = s.Substring(start, i - start);
				}
			}
			list.Add(new KeyValuePair<string, string>(key, value));
		}
		return list;
	}

	internal void Install() {
		Host.SceneNames.Clear();
		Host.SceneNames.AddRange(sceneOrder);
		Host.SceneBuilder = name => Build(scenes[name], null, name);
		foreach (KeyValuePair<string, List<Item>> p in prefabs) {
			List<Item> items = p.Value;
			string where = "prefab " + p.Key;
			Host.RegisterPrefab(p.Key, root => Build(items, root, where));
		}
	}

	// All objects first, then their components, so a script's Awake finds the others in place.
	void Build(List<Item> items, GameObject root, string where) {
		Colliders.RemoveAll(c => c.Object.destroyed);
		var made = new List<GameObject>();
		foreach (Item item in items) {
			GameObject go = item.Name == "*" ? root : Host.CreateObject(item.Name);
			made.Add(go);
			foreach (KeyValuePair<string, string> s in item.Settings) {
				switch (s.Key) {
					case "tag": go.tag = s.Value; break;
					case "layer": go.layer = int.Parse(s.Value, CultureInfo.InvariantCulture); break;
					case "pos": float[] p = Numbers(s.Value); go.transform.position = new Vector3(p[0], p[1], p[2]); break;
					case "offset": float[] o = Numbers(s.Value); go.GetComponent<GUIText>().pixelOffset = new Vector2(o[0], o[1]); break;
					case "hidden": go.GetComponent<Renderer>().enabled = false; break;
					case "text": go.GetComponent<TextMesh>().text = s.Value; break;
					case "collider":
						float[] c = Numbers(s.Value);
						Colliders.Add(new Placed { Object = go, X = c[0], Y = c[1], W = c[2], H = c[3] });
						break;
				}
			}
			foreach (KeyValuePair<string, string> s in item.Settings) {
				if (s.Key == "shownwith") Colliders.FindLast(c => c.Object == go).ShownWith = s.Value;
			}
		}
		PlaceColliders();
		for (int i = 0; i < items.Count; i++) {
			GameObject go = made[i];
			var scripts = new List<Component>();
			foreach (string cls in items[i].Classes) {
				Type t = game.GetType(cls) ?? engine.GetType("UnityEngine." + cls);
				if (t == null || !typeof(Component).IsAssignableFrom(t)) {
					Host.Error("scene table: no class " + cls + " for " + items[i].Name + " in " + where);
					continue;
				}
				scripts.Add(go.AddComponent(t));
			}
			foreach (KeyValuePair<string, string> s in items[i].Settings) {
				if (!objectKeys.Contains(s.Key)) SetField(scripts, s.Key, s.Value, items[i].Name + " in " + where);
			}
		}
	}

	static void SetField(List<Component> scripts, string field, string value, string where) {
		foreach (Component c in scripts) {
			// Private fields are set here as well, unlike Unity, whose serializer fills a
			// non-public field only when it is marked with SerializeField.
			FieldInfo f = c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f == null) continue;
			Type t = f.FieldType;
			f.SetValue(c, t.IsEnum ? Enum.Parse(t, value) : Convert.ChangeType(value, t, CultureInfo.InvariantCulture));
			return;
		}
		Host.Error("scene table: no field " + field + " on " + where);
	}

	static float[] Numbers(string s) {
		return Array.ConvertAll(s.Split(','), v => float.Parse(v, CultureInfo.InvariantCulture));
	}

	// World units (origin at the screen centre, y up, 640 units high) to GUI points.
	internal static Rect ToGui(float x, float y, float w, float h) {
		float s = Screen.height / 640f;
		return new Rect(Screen.width / 2f + (x - w / 2f) * s, Screen.height / 2f - (y + h / 2f) * s, w * s, h * s);
	}

	internal static Vector2 ToGui(Vector3 p) {
		float s = Screen.height / 640f;
		return new Vector2(Screen.width / 2f + p.x * s, Screen.height / 2f - p.y * s);
	}

	internal void PlaceColliders() {
		Colliders.RemoveAll(c => c.Object.destroyed);
		foreach (Placed c in Colliders) Host.SetCollider(c.Object, ToGui(c.X, c.Y, c.W, c.H));
	}
}
}
