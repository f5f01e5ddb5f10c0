// A stand-in for the Unity engine (its 4.x API), not the engine: objects, components and the
// hierarchy. Parents' rotation and scale are not applied, and rotations are kept only as eulerAngles.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static implicit operator bool(Object o)
		{
			return !(o is null);
		}

		/// <summary>
		/// Copies the object (or the object of the given component) with its components and children,
		/// active, at the position; returns the same kind of thing as it was given.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = Copy(source, null);
			copy.SetActive(true);
			copy.transform.position = position;
			if (original is GameObject)
				return copy;
			return copy.components[source.components.IndexOf((Component)original)];
		}

		static GameObject Copy(GameObject source, Transform parent)
		{
			var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			copy.SetActive(source.activeSelf);
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			copy.transform.localScale = source.transform.localScale;
			foreach (var component in source.components)
				if (!(component is Transform))
					copy.Add(component.Clone());
			foreach (var child in source.transform.children.ToArray())
				Copy(child.gameObject, copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Collider2D collider2D { get { return gameObject.GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return gameObject.GetComponent<Rigidbody2D>(); } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
		public ParticleSystem particleSystem { get { return gameObject.GetComponent<ParticleSystem>(); } }
		public Light light { get { return gameObject.GetComponent<Light>(); } }

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

		internal virtual Component Clone()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>The engine's log: standard error.</summary>
		public static void print(object message)
		{
			System.Console.Error.WriteLine(message);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(routine, this);
		}

		internal override Component Clone()
		{
			var copy = (MonoBehaviour)base.Clone();
			copy.started = false;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; }

		/// <summary>Every GameObject made is in the scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			Add(new Transform());
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				Engine.behaviours.Add(behaviour);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var component in components)
				if (component is T found)
					return found;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (var component in components)
				if (component.GetType().Name == type)
					return component;
			return null;
		}

		/// <summary>An active object by name, or with "A/B" the child B of the root A.</summary>
		public static GameObject Find(string name)
		{
			var path = name.Split('/');
			foreach (var o in Engine.objects)
			{
				if (o.name != path[path.Length - 1] || !o.activeInHierarchy)
					continue;
				var t = o.transform;
				var i = path.Length - 1;
				while (i > 0 && t.parent is object && t.parent.name == path[i - 1])
				{
					t = t.parent;
					i--;
				}
				if (path.Length == 1 || (i == 0 && t.parent is null))
					return o;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (var o in Engine.objects)
				if (o.tag == tag && o.activeInHierarchy)
					return o;
			return null;
		}
	}

	public sealed class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>The parent's position plus localPosition.</summary>
		public Vector3 position
		{
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				var world = position;
				if (parentTransform is object)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value is object)
					value.children.Add(this);
				position = world;
			}
		}

		/// <summary>Turns the z axis toward the target.</summary>
		public void LookAt(Transform target)
		{
			var d = target.position - position;
			var pitch = -System.Math.Atan2(d.y, System.Math.Sqrt(d.x * d.x + d.z * d.z));
			var yaw = System.Math.Atan2(d.x, d.z);
			eulerAngles = new Vector3((float)(pitch * 180 / System.Math.PI), (float)(yaw * 180 / System.Math.PI), 0);
		}
	}
}
