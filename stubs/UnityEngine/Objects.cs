// Stand-in of the Unity engine: objects, game objects, components, scripts and transforms.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public class Object {
	string objectName = "";

	internal Object() { }

	public string name {
		get { return GetName(); }
		set { SetName(value); }
	}
	internal virtual string GetName() { return objectName; }
	internal virtual void SetName(string value) { objectName = value ?? ""; }

	// Prefabs (from Resources.Load) are built afresh by the host's builder; a scene object is
	// copied plainly. The copy is named "<name>(Clone)".
	public static Object Instantiate(Object original) {
		if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
		if (!(original is GameObject go)) throw new ArgumentException("Only game objects can be instantiated here.");
		return Host.Instantiate(go);
	}

	public static void DontDestroyOnLoad(Object target) {
		GameObject go = target as GameObject ?? (target as Component)?.gameObject;
		if (go != null) go.persistent = true;
	}

	public override string ToString() { return name + " (" + GetType().FullName + ")"; }
}

public sealed class GameObject : Object {
	internal readonly List<Component> components = new List<Component>();
	readonly Transform transformValue;
	string tagValue = "Untagged";
	internal bool persistent;   // DontDestroyOnLoad
	internal bool onDemand;     // made by Find for a name the scene lacked
	internal bool destroyed;
	internal GameObject owner;  // the instantiated prefab root this object was built under
	internal string prefab;     // set on a prefab template from Resources.Load (not in the scene)

	internal GameObject(string name) {
		base.SetName(name);
		transformValue = new Transform();
		Attach(transformValue);
	}

	internal override void SetName(string value) {
		string old = GetName();
		base.SetName(value);
		Host.Renamed(this, old);
	}

	public Transform transform { get { return transformValue; } }

	public int layer { get; set; }

	public string tag {
		get { return tagValue; }
		set { tagValue = value ?? "Untagged"; }
	}

	public static GameObject Find(string name) { return Host.Find(name); }

	public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.FindWithTag(tag); }

	// A script comes only from AddComponent; an engine component is added on first asking.
	public T GetComponent<T>() {
		for (int i = 0; i < components.Count; i++) {
			if (components[i] is T found) return found;
		}
		Component made = NewEngineComponent(typeof(T));
		if (made == null) return default(T);
		Attach(made);
		return (T)(object)made;
	}

	public Component GetComponent(string type) {
		for (int i = 0; i < components.Count; i++) {
			if (components[i].GetType().Name == type) return components[i];
		}
		Type t = EngineType(type);
		if (t == null) return null;
		Component made = NewEngineComponent(t);
		Attach(made);
		return made;
	}

	public void SendMessage(string methodName) { Host.SendMessage(this, methodName, false, null); }

	public void SendMessage(string methodName, object value) { Host.SendMessage(this, methodName, true, value); }

	// ---- internal, for the host ----

	// The component of type T if it is already there (never adds one).
	internal T Peek<T>() where T : Component {
		for (int i = 0; i < components.Count; i++) {
			if (components[i] is T found) return found;
		}
		return null;
	}

	// Adds a script (a MonoBehaviour subclass) or an engine component. A script gets blank
	// GUIStyle/AudioClip inspector fields, then Awake.
	internal Component AddComponent(Type type) {
		if (typeof(MonoBehaviour).IsAssignableFrom(type)) {
			var script = (MonoBehaviour)Activator.CreateInstance(type, true);
			Attach(script);
			FillInspectorFields(script);
			Host.ScriptAdded(script);
			return script;
		}
		Component made = NewEngineComponent(type);
		if (made == null) throw new ArgumentException(type + " is not a component.");
		Attach(made);
		return made;
	}

	internal T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

	void Attach(Component c) {
		c.owner = this;
		components.Add(c);
	}

	static void FillInspectorFields(MonoBehaviour script) {
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(GUIStyle)) f.SetValue(script, new GUIStyle());
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip(f.Name));
		}
	}

	static Type EngineType(string name) {
		switch (name) {
			case "Transform": return typeof(Transform);
			case "GUIText": return typeof(GUIText);
			case "Renderer": return typeof(Renderer);
			case "Camera": return typeof(Camera);
			case "AudioSource": return typeof(AudioSource);
			case "Light": return typeof(Light);
			case "TextMesh": return typeof(TextMesh);
			case "Collider": return typeof(Collider);
		}
		return null;
	}

	static Component NewEngineComponent(Type t) {
		if (t == typeof(GUIText) || t == typeof(GUIElement)) return new GUIText();
		if (t == typeof(Renderer)) return new Renderer();
		if (t == typeof(Camera)) return new Camera();
		if (t == typeof(AudioSource)) return new AudioSource();
		if (t == typeof(Light)) return new Light();
		if (t == typeof(TextMesh)) return new TextMesh();
		if (t == typeof(Collider)) return new Collider();
		return null;
	}
}

public class Component : Object {
	internal GameObject owner;

	internal Component() { }

	public GameObject gameObject { get { return owner; } }

	public T GetComponent<T>() { return owner.GetComponent<T>(); }

	internal override string GetName() { return owner != null ? owner.name : base.GetName(); }
	internal override void SetName(string value) { if (owner != null) owner.name = value; else base.SetName(value); }
}

public class Behaviour : Component {
	internal Behaviour() { }

	public bool enabled { get; set; } = true;
}

public class MonoBehaviour : Behaviour {
	internal bool started;

	protected MonoBehaviour() { }

	// Runs the named IEnumerator method at once up to its first yield, then once a frame.
	public Coroutine StartCoroutine(string methodName) { return Host.StartCoroutine(this, methodName); }

	public static void print(object message) { Host.Log.WriteLine(message); }
}

public sealed class Coroutine {
	internal Coroutine() { }
}

public class Transform : Component {
	Quaternion rotation = Quaternion.identity;

	internal Transform() { }

	public Vector3 position { get; set; }

	public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

	public Quaternion localRotation {
		get { return rotation; }
		set { rotation = value; }
	}

	public Vector3 localEulerAngles {
		get { return rotation.EulerAngles(); }
		set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
	}

	// Turns by the angles in the object's own space (the rotation is applied after the current one).
	public void Rotate(float xAngle, float yAngle, float zAngle) {
		rotation = Quaternion.Mul(rotation, Quaternion.Euler(xAngle, yAngle, zAngle));
	}
}
}
