// Stand-in for the game engine's object model (no registry serves the engine): objects, game
// objects, components, behaviours and transforms, with only the members the scripts and the
// example host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		internal static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		// A destroyed object reads as false and equals null, as the scripts' checks expect.
		public static implicit operator bool(Object o) => Alive(o);

		public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object o) => o is Object other ? this == other : o == null && !Alive(this);

		public override int GetHashCode() => base.GetHashCode();

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object o)
		{
			if (Alive(o))
			{
				Engine.destroyQueue.Add(o);
			}
		}

		/// <summary>
		/// Clones the original's game object with its children and components; references inside
		/// the copied tree point at the copies. Awake runs on the clone at once.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject clone = Copy(source, null, copies);
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (MonoBehaviour behaviour in copies.Values.OfType<MonoBehaviour>().ToList())
			{
				for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (field.GetValue(behaviour) is Object value && copies.TryGetValue(value, out Object copy))
						{
							field.SetValue(behaviour, copy);
						}
					}
				}
			}
			foreach (MonoBehaviour behaviour in copies.Values.OfType<MonoBehaviour>().ToList())
			{
				Engine.Call(behaviour, "Awake");
			}
			return copies[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject clone = new GameObject(source.name);
			clone.tag = source.tag;
			clone.active = source.active;
			copies[source] = clone;
			copies[source.transform] = clone.transform;
			clone.transform.parent = parent;
			clone.transform.localPosition = source.transform.localPosition;
			clone.transform.localScale = source.transform.localScale;
			clone.transform.rotation = source.transform.rotation;
			foreach (Component component in source.components.Where(c => !(c is Transform)))
			{
				Component copy = component.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
				copies[component] = copy;
			}
			foreach (Transform child in source.transform.children)
			{
				Copy(child.gameObject, clone.transform, copies);
			}
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		public string name;

		public string tag = "Untagged";

		/// <summary>Per object: only active objects update and are found.</summary>
		public bool active = true;

		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.scene.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public Renderer renderer => GetComponent<Renderer>();

		public Animation animation => GetComponent<Animation>();

		public AudioSource audio => GetComponent<AudioSource>();

		public Camera camera => GetComponent<Camera>();

		/// <summary>
		/// This stub only builds and attaches the component, unlike Unity, which also runs Awake on
		/// a new behaviour of an active object at once.
		/// </summary>
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && Alive(c));

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type && Alive(c));

		/// <summary>
		/// Compares the whole name in this stub, so a '/' is not read as a hierarchy path, unlike
		/// Unity's Find.
		/// </summary>
		public static GameObject Find(string name) => Engine.Found().FirstOrDefault(o => o.name == name);

		/// <summary>
		/// A tag that is not defined gives null here, and an empty array from
		/// FindGameObjectsWithTag, unlike Unity, which throws for both.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Engine.Found().FirstOrDefault(o => o.tag == tag);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Found().Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public Renderer renderer => gameObject.renderer;

		public Animation animation => gameObject.animation;

		public AudioSource audio => gameObject.audio;

		public Camera camera => gameObject.camera;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public Component GetComponent(string type) => gameObject.GetComponent(type);

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs to the first yield at once; the rest resumes in later frames.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}
	}

	public enum Space { World, Self }

	/// <summary>
	/// position = parent position + localPosition; the rotation and scale of parents are ignored.
	/// </summary>
	public sealed class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();

		Transform parentTransform;

		public Vector3 localPosition;

		public Vector3 localScale = new Vector3(1, 1, 1);

		public Quaternion rotation = Quaternion.identity;

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>
		/// Reads and writes the world rotation in this stub, unlike Unity, where these angles are
		/// relative to the parent.
		/// </summary>
		public Vector3 localEulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		/// <summary>The children.</summary>
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

		/// <summary>Finds a descendant by child names ("a/b"); null when missing.</summary>
		public Transform Find(string path)
		{
			Transform found = this;
			foreach (string name in path.Split('/'))
			{
				found = found.children.FirstOrDefault(c => c.gameObject.name == name);
				if (found == null)
				{
					return null;
				}
			}
			return found;
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);

		public void Translate(float x, float y, float z, Space relativeTo) =>
			position = position + (relativeTo == Space.World ? new Vector3(x, y, z) : rotation * new Vector3(x, y, z));

		public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
	}
}
