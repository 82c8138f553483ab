// Stand-in for the Unity engine (not this project's code): objects, components and the scene.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Marks a stand-in component that GetComponent adds when it is missing, as the built scene has it.</summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public class EngineComponentAttribute : Attribute { }

	public class Object
	{
		static int nextId;
		int id = ++nextId;
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }
		public int GetInstanceID() { return id; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		internal Object CloneShallow()
		{
			var copy = (Object)MemberwiseClone();
			copy.id = ++nextId;
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t)
		{
			// The whole object is removed at once here, while Unity defers destruction to the end
			// of the frame. A destroyed object also does not compare equal to null here, as it
			// does in Unity.
			if (obj == null) return;
			if (t > 0) Host.Later(t, () => Destroy(obj, 0));
			else if (obj is GameObject) ((GameObject)obj).Remove();
			else if (obj is Component) { ((Component)obj).gameObject.components.Remove((Component)obj); obj.destroyed = true; }
			else obj.destroyed = true;
		}

		public static Object Instantiate(Object original)
		{
			if (!(original is GameObject)) return original.CloneShallow();
			var source = (GameObject)original;
			var copy = GameObject.Clone(source, null, source.name + "(Clone)");
			Host.AwakeTree(copy);
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = Instantiate(original);
			if (copy is GameObject) { ((GameObject)copy).transform.position = position; ((GameObject)copy).transform.rotation = rotation; }
			return copy;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (var go in Host.Objects())
				if (go.activeInHierarchy)
					foreach (var c in go.components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool inScene;
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, !Host.buildingPrefab) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (inScene) Host.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
			if (value && inScene) Host.AwakeTree(this);
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour)
			{
				Host.Wire((MonoBehaviour)c);
				if (inScene && activeInHierarchy) Host.Awake((MonoBehaviour)c);
			}
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component[] GetComponents() { return components.ToArray(); }

		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (type.IsInstanceOfType(c)) return c;
			return Host.IsEngine(type) ? AddComponent(type) : null;
		}

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }

		public T GetComponentInChildren<T>() where T : class
		{
			foreach (var c in components) if (c is T) return c as T;
			foreach (var child in transform.children)
			{
				var found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return GetComponent<T>();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			if (!activeInHierarchy) return;
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour) Host.Call((MonoBehaviour)c, methodName, value);
		}

		public static GameObject Find(string name)
		{
			foreach (var go in Host.Objects()) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var found = new List<GameObject>();
			foreach (var go in Host.Objects()) if (go.tag == tag && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}

		internal void Remove()
		{
			foreach (var child in transform.children.ToArray()) child.gameObject.Remove();
			destroyed = true;
			Host.objects.Remove(this);
			if (transform.parent != null) transform.parent.children.Remove(transform);
		}

		internal static GameObject Clone(GameObject source, Transform parent, string name)
		{
			var copy = new GameObject(name, true);
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (var c in source.components)
			{
				if (c is Transform) continue;
				var cc = (Component)c.CloneShallow();
				cc.gameObject = copy;
				if (cc is MonoBehaviour) ((MonoBehaviour)cc).ResetLife();
				copy.components.Add(cc);
			}
			foreach (var child in source.transform.children) Clone(child.gameObject, copy.transform, child.name);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal void ResetLife() { awoken = false; started = false; }

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.Start(this, routine); }
		public void Invoke(string methodName, float time) { Host.Later(time, () => { if (!destroyed && !gameObject.destroyed) Host.Call(this, methodName, null); }); }
	}

	public class Coroutine { }

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			// Parent rotation and scale are ignored here, unlike Unity, which applies both to
			// world position and to setting it.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public int childCount { get { return children.Count; } }

		public Transform FindChild(string name)
		{
			foreach (var child in children) if (child.name == name) return child;
			// A missing child is created here, while Unity's FindChild returns null.
			var go = new GameObject(name, gameObject.inScene);
			go.transform.parent = this;
			return go.transform;
		}

		/// <summary>
		/// An index past the last child creates children here, while Unity throws.
		/// </summary>
		public Transform GetChild(int index)
		{
			while (children.Count <= index) FindChild("Child" + children.Count);
			return children[index];
		}

		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
	}
}
