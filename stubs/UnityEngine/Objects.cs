// Stand-in for the Unity engine (not the real engine): objects, components and the transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// An object counts as false once it is flagged destroyed, and every false object compares
	/// equal to null. Each GameObject registers with Host when it is built and keeps its Transform
	/// first among its components. Instantiate clones the tree and records each original-to-copy
	/// pair. It then copies serialized fields, remapping references to the copies, and only after
	/// that awakens the copies' MonoBehaviours.
	/// </summary>
	public class Object
	{
		string objectName = "";
		internal bool destroyed;
		public virtual string name { get => objectName; set => objectName = value; }
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;
		public static bool operator ==(Object a, Object b) { bool la = a, lb = b; return !la && !lb || la && lb && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other ? this == other : o is null && !this;
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		public static void Destroy(Object o)
		{
			// Destruction takes effect at once here, while Unity defers it to the end of the
			// frame, so the caller already sees the object as false.
			if (!o) return;
			if (o is GameObject go) go.DestroyTree();
			else if (o is Component c && c.gameObject) { c.gameObject.components.Remove(c); c.destroyed = true; }
			else o.destroyed = true;
		}

		public static Object Instantiate(Object original)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			// A non-GameObject is shallow-copied on its own here. Unity would clone the
			// component's whole GameObject and return the component on the copy.
			if (original is not GameObject go) return (Object)original.MemberwiseClone();
			var map = new Dictionary<Object, Object>();
			var copy = go.CloneTree(null, map);
			foreach (var (from, to) in map)
				if (from is Component c && !(from is Transform)) Component.CopyFields(c, (Component)to, map);
			copy.name = go.name + "(Clone)";
			foreach (var mb in map.Values.OfType<MonoBehaviour>().ToList()) Host.Awaken(mb);
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var o = Instantiate(original);
			if (o is GameObject g) { g.transform.position = position; g.transform.rotation = rotation; }
			return o;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool asset, active = true;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.Attach(this);
			components.Add(transform);
			Host.Register(this);
		}

		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value)
		{
			active = value;
			if (value && !asset && !Host.building)
				foreach (var mb in GetComponentsInChildren<MonoBehaviour>()) Host.Awaken(mb);
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.Attach(this);
			components.Add(c);
			if (c is MonoBehaviour mb) Host.Added(mb);
			return c;
		}
		public Component AddComponent(string className) =>
			AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className) ?? a.GetType("UnityEngine." + className)).First(t => t != null));
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => components.FirstOrDefault(c => c && type.IsInstanceOfType(c));
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public T[] GetComponents<T>() => components.Where(c => c).OfType<T>().ToArray();
		/// <summary>
		/// Includes components on inactive children, unlike Unity's parameterless overload, which
		/// skips them.
		/// </summary>
		public T[] GetComponentsInChildren<T>() =>
			GetComponents<T>().Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>())).ToArray();

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

		/// <summary>
		/// Matches the name only, while Unity's Find also accepts a slash-separated hierarchy path.
		/// </summary>
		public static GameObject Find(string name) => Host.LiveObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		/// <summary>
		/// An undefined tag gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.LiveObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();

		internal void DestroyTree()
		{
			foreach (var child in transform.children.ToList()) child.gameObject.DestroyTree();
			foreach (var c in components) c.destroyed = true;
			destroyed = true;
			transform.parent?.children.Remove(transform);
			Host.Unregister(this);
		}

		internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(name) { tag = tag, active = active };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.SetLocal(parent, transform.localPosition, transform.localRotation, transform.localScale);
			foreach (var c in components)
				if (c && !(c is Transform)) { var cc = (Component)Activator.CreateInstance(c.GetType()); cc.Attach(copy); copy.components.Add(cc); map[c] = cc; }
			foreach (var child in transform.children.ToList()) child.gameObject.CloneTree(copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		GameObject owner;
		internal void Attach(GameObject go) => owner = go;
		public GameObject gameObject => owner;
		public Transform transform => owner?.transform;
		public override string name { get => owner.name; set => owner.name = value; }
		public string tag { get => owner.tag; set => owner.tag = value; }
		public Component GetComponent(Type type) => owner.GetComponent(type);
		public T GetComponent<T>() where T : Component => owner.GetComponent<T>();
		public Rigidbody rigidbody => owner.rigidbody;
		public Collider collider => owner.collider;
		public AudioSource audio => owner.audio;
		public Camera camera => owner.camera;
		public ParticleEmitter particleEmitter => owner.particleEmitter;

		// Unity copies what it serializes: the engine's own component state, and the scripts' public
		// or [SerializeField] fields. References into the copied hierarchy point at the copies.
		internal static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (var t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool engine = t.Assembly == typeof(Component).Assembly;
					if (!engine && (f.IsDefined(typeof(NonSerializedAttribute)) || !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
					object v = f.GetValue(from);
					if (v is Object o && map.TryGetValue(o, out var mapped)) v = mapped;
					else if (v is Array a) v = a.Clone();
					f.SetValue(to, v);
				}
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Coroutine { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal int guiDepth;
		internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) coroutines.Add(routine);
			return new Coroutine();
		}
		public static void print(object message) => Debug.Log(message);
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal void SetLocal(Transform parent, Vector3 position, Quaternion rotation, Vector3 scale)
		{
			parentTransform = parent;
			parent?.children.Add(this);
			localPosition = position; localRotation = rotation; localScale = scale;
		}

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p; rotation = r;
			}
		}
		public Transform root => parentTransform == null ? this : parentTransform.root;
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public void DetachChildren() { foreach (var c in children.ToList()) c.parent = null; }

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
			set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
		}
		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 forward => rotation * Vector3.forward;

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 v = localRotation * Vector3.Scale(localScale, p) + localPosition;
			return parentTransform == null ? v : parentTransform.TransformPoint(v);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(localRotation) * ((parentTransform == null ? p : parentTransform.InverseTransformPoint(p)) - localPosition);
			return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}
		public void Translate(Vector3 translation) => position += rotation * translation;
		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up);
	}
}
