// Stand-in of the Unity engine: vectors, rotations, colours, rectangles and the random generator.
using System;

namespace UnityEngine {

/// <summary>
/// Vector2 here has no == or != operator, unlike Unity, where they compare with a small tolerance.
/// </summary>
public struct Vector2 {
	public float x;
	public float y;

	public Vector2(float x, float y) { this.x = x; this.y = y; }

	public static Vector2 zero { get { return new Vector2(0f, 0f); } }

	public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
	public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

	public override string ToString() { return "(" + x + ", " + y + ")"; }
}

public struct Vector3 {
	public float x;
	public float y;
	public float z;

	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

	// As Unity: equal when the difference is tiny (squared length below 1e-10).
	public static bool operator ==(Vector3 a, Vector3 b) {
		float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
		return dx * dx + dy * dy + dz * dz < 9.99999944E-11f;
	}
	public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
	public override bool Equals(object o) { return o is Vector3 v && x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z); }
	public override int GetHashCode() { return HashCode.Combine(x, y, z); }
	public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
}

public struct Quaternion {
	/// <summary>
	/// Only z is public here; in Unity x, y, z and w are all public.
	/// </summary>
	internal float x;
	internal float y;
	public float z;
	internal float w;
	// The angles a rotation was made from (normalised to 0..360), so localEulerAngles gives back
	// exactly what was set.
	internal Vector3 euler;
	internal bool hasEuler;

	/// <summary>
	/// Internal here, unlike Unity's public Quaternion.identity.
	/// </summary>
	internal static Quaternion identity { get { return new Quaternion { w = 1f, hasEuler = true }; } }

	// Unity's order: z first, then x, then y.
	public static Quaternion Euler(float x, float y, float z) {
		Quaternion qx = Axis(x, 0), qy = Axis(y, 1), qz = Axis(z, 2);
		Quaternion q = Mul(Mul(qy, qx), qz);
		q.euler = new Vector3(Norm(x), Norm(y), Norm(z));
		q.hasEuler = true;
		return q;
	}

	static Quaternion Axis(float deg, int axis) {
		double h = deg * Math.PI / 360.0;
		var q = new Quaternion { w = (float)Math.Cos(h) };
		float s = (float)Math.Sin(h);
		if (axis == 0) q.x = s; else if (axis == 1) q.y = s; else q.z = s;
		return q;
	}

	internal static Quaternion Mul(Quaternion a, Quaternion b) {
		return new Quaternion {
			w = a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z,
			x = a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			y = a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			z = a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
		};
	}

	internal Vector3 EulerAngles() {
		if (hasEuler) return euler;
		double sx = Math.Clamp(2.0 * (w * x - y * z), -1.0, 1.0);
		double ex = Math.Asin(sx);
		double ey = Math.Atan2(2.0 * (w * y + x * z), 1.0 - 2.0 * (x * x + y * y));
		double ez = Math.Atan2(2.0 * (w * z + x * y), 1.0 - 2.0 * (x * x + z * z));
		const double k = 180.0 / Math.PI;
		return new Vector3(Norm((float)(ex * k)), Norm((float)(ey * k)), Norm((float)(ez * k)));
	}

	static float Norm(float a) {
		a %= 360f;
		return a < 0f ? a + 360f : a;
	}
}

public struct Color {
	public float r;
	public float g;
	public float b;
	/// <summary>
	/// Alpha and the four-value constructor are internal here, unlike Unity, where both are public.
	/// </summary>
	internal float a;

	internal Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

	public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
	public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }

	// As Unity: compared as a 4-vector, equal when the difference is tiny.
	public static bool operator ==(Color p, Color q) {
		float dr = p.r - q.r, dg = p.g - q.g, db = p.b - q.b, da = p.a - q.a;
		return dr * dr + dg * dg + db * db + da * da < 9.99999944E-11f;
	}
	public static bool operator !=(Color p, Color q) { return !(p == q); }
	public override bool Equals(object o) { return o is Color c && r.Equals(c.r) && g.Equals(c.g) && b.Equals(c.b) && a.Equals(c.a); }
	public override int GetHashCode() { return HashCode.Combine(r, g, b, a); }
	public override string ToString() { return "RGBA(" + r.ToString("F3") + ", " + g.ToString("F3") + ", " + b.ToString("F3") + ", " + a.ToString("F3") + ")"; }
}

public struct Color32 {
	public byte r;
	public byte g;
	public byte b;
	public byte a;

	public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

	public static implicit operator Color32(Color c) {
		return new Color32(To8(c.r), To8(c.g), To8(c.b), To8(c.a));
	}
	public static implicit operator Color(Color32 c) {
		return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	}
	static byte To8(float v) { return (byte)Math.Round(Math.Clamp(v, 0f, 1f) * 255f); }
	public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
}

public struct Rect {
	/// <summary>
	/// Only height is public here; Unity also exposes x, y, width and Contains.
	/// </summary>
	internal float x;
	internal float y;
	internal float width;
	public float height;

	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

	// As Unity: moving yMin keeps yMax where it is.
	public float yMin {
		get { return y; }
		set { float yMax = y + height; y = value; height = yMax - value; }
	}

	internal bool Contains(Vector2 p) {
		return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}
	public override string ToString() { return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")"; }
}

public static class Random {
	static int seedValue;
	static System.Random rng = new System.Random(0);

	// Unity's old seed property: setting it restarts the sequence.
	public static int seed {
		get { return seedValue; }
		set { InitState(value); }
	}

	public static void InitState(int seed) {
		seedValue = seed;
		// Numbers come from System.Random, so a given seed yields other values than in Unity.
		rng = new System.Random(seed);
	}

	// Minimum inclusive, maximum exclusive; equal bounds give the minimum.
	public static int Range(int min, int max) {
		if (min == max) return min;
		if (min < max) return rng.Next(min, max);
		return rng.Next(max + 1, min + 1);
	}

	internal static void Reset() { InitState(0); }
}
}
