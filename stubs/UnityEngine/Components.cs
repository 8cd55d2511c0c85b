// Stand-in of the Unity engine: the engine components and assets the scripts use. They keep the
// state the scripts set; nothing is drawn or played.
using System;

namespace UnityEngine {

public class Material : Object {
	internal Material(string name) { this.name = name; }

	public Color color { get; set; } = Color.white;

	internal Material Copy() { return new Material(name) { color = color }; }
}

public class Font : Object {
	internal Font(string name) { this.name = name; }
}

public class TextAsset : Object {
	readonly string content;

	internal TextAsset(string name, string text) { this.name = name; content = text; }

	public string text { get { return content; } }
}

public sealed class AudioClip : Object {
	internal AudioClip(string name) { this.name = name; }
}

public class GUIStyle {
	internal GUIStyle() { }

	public Font font { get; set; }

	public int fontSize { get; set; }
}

public class GUIElement : Behaviour {
	internal GUIElement() { }

	// The rectangle on the screen in pixels, origin bottom left.
	public Rect GetScreenRect() { return ScreenRect(); }

	internal virtual Rect ScreenRect() { return new Rect(0f, 0f, 0f, 0f); }
}

public sealed class GUIText : GUIElement {
	internal static readonly Font DefaultFont = new Font("Arial");

	internal GUIText() { }

	public string text { get; set; } = "";
	Material mat = new Material("Font Material");
	bool own = true;
	// As Unity: reading gives this text its own copy of an assigned (shared) material, so a fade
	// of one text leaves the others sharing the font material alone.
	public Material material {
		get {
			if (!own) { mat = mat.Copy(); own = true; }
			return mat;
		}
		set { mat = value; own = false; }
	}

	// The material as it is, without making a copy (for the screen dump).
	internal Material Current { get { return mat; } }

	public Vector2 pixelOffset { get; set; }
	public TextAnchor anchor { get; set; } = TextAnchor.UpperLeft;
	public TextAlignment alignment { get; set; } = TextAlignment.Left;
	public int fontSize { get; set; }
	public Font font { get; set; } = DefaultFont;
	public float lineSpacing { get; set; } = 1f;
	public FontStyle fontStyle { get; set; } = FontStyle.Normal;

	// Point of the anchor: position in viewport units times the screen, plus pixelOffset.
	internal Vector2 AnchorPoint() {
		Vector3 p = gameObject.transform.position;
		return new Vector2(p.x * Screen.width + pixelOffset.x, p.y * Screen.height + pixelOffset.y);
	}

	// The size the text would take: half-width characters are 0.55 em wide, others 1 em; each line
	// is 1.2 em high, times lineSpacing after the first.
	internal override Rect ScreenRect() {
		float size = fontSize > 0 ? fontSize : 16f;
		string[] lines = (text ?? "").Split('\n');
		float width = 0f;
		foreach (string line in lines) {
			float w = 0f;
			foreach (char c in line) w += c < 0x80 || (c >= 0xFF61 && c <= 0xFF9F) ? size * 0.55f : size;
			width = Math.Max(width, w);
		}
		float height = size * 1.2f * (1f + (lines.Length - 1) * lineSpacing);
		Vector2 a = AnchorPoint();
		int col = (int)anchor % 3, row = (int)anchor / 3;
		float left = a.x - width * col / 2f;
		float top = a.y + height * row / 2f;
		return new Rect(left, top - height, width, height);
	}
}

public class Renderer : Component {
	Material mat;
	bool own;

	internal Renderer() { }

	public bool enabled { get; set; } = true;

	// As Unity: reading gives this renderer its own copy of an assigned (shared) material, so
	// changing its colour changes this object only.
	public Material material {
		get {
			if (mat == null) { mat = new Material("Default-Material"); own = true; }
			else if (!own) { mat = mat.Copy(); own = true; }
			return mat;
		}
		set { mat = value; own = false; }
	}

	// The material as it is, without making a copy (for the screen dump).
	internal Material Current { get { return mat; } }
}

public sealed class Camera : Behaviour {
	internal Camera() { }

	public RenderingPath renderingPath { get; set; }

	public static Camera main {
		get {
			foreach (GameObject go in Host.Objects) {
				if (go.tag == "MainCamera") return go.GetComponent<Camera>();
			}
			GameObject named = Host.FindExisting("Main Camera") ?? Host.FindExisting("Camera") ?? GameObject.Find("Main Camera");
			return named.GetComponent<Camera>();
		}
	}

	public Ray ScreenPointToRay(Vector3 position) { return new Ray(position); }
}

public sealed class Light : Behaviour {
	internal Light() { }

	public float intensity { get; set; } = 1f;
	public float range { get; set; } = 10f;
	public float spotAngle { get; set; } = 30f;
}

public sealed class AudioSource : Behaviour {
	internal string lastOneShot;

	internal AudioSource() { }

	public AudioClip clip { get; set; }
	public bool isPlaying { get; private set; }
	public bool loop { get; set; }
	public float pitch { get; set; } = 1f;
	public float time { get; set; }
	public float volume { get; set; } = 1f;

	public void Play() { isPlaying = true; time = 0f; }

	public void Stop() { isPlaying = false; time = 0f; }

	public void PlayOneShot(AudioClip clip) { lastOneShot = clip?.name; }
}

public sealed class TextMesh : Component {
	internal TextMesh() { }

	public string text { get; set; } = "";
	public float lineSpacing { get; set; } = 1f;
	public TextAnchor anchor { get; set; } = TextAnchor.UpperLeft;
}

public class Collider : Component {
	internal Collider() { }

	// Set by the host: where the collider shows on the screen, in GUI points (origin top left).
	internal Rect screenRect;
	internal bool on = true;
}

public struct Ray {
	internal Vector3 point;   // the screen point (origin bottom left) the ray was cast through

	internal Ray(Vector3 point) { this.point = point; }
}

public struct RaycastHit {
	internal Collider hit;

	public Collider collider { get { return hit; } }
}

public static class Physics {
	// Hits the enabled collider whose screen rectangle holds the ray's point; of several, the one
	// nearest the camera (lowest z).
	public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
		var gui = new Vector2(ray.point.x, Screen.height - ray.point.y);
		Collider best = null;
		foreach (GameObject go in Host.Objects) {
			Collider c = go.Peek<Collider>();
			if (c == null || !c.on || !c.screenRect.Contains(gui)) continue;
			if (best == null || go.transform.position.z < best.gameObject.transform.position.z) best = c;
		}
		hitInfo = new RaycastHit { hit = best };
		return best != null;
	}
}
}
