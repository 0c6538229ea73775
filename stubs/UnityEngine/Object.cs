// Engine stand-in for Unity (4.x API): objects, components, transforms and scripts, with only the
// members that src/ calls. Unity itself can't be had here; see Engine.cs for the frame loop.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Clones a GameObject with its children and their components at the given place.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here, because any other Object fails the cast;
			// Unity's Instantiate also clones components and assets.
			GameObject copy = ((GameObject)original).Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Removes a GameObject at the end of the frame; null is ignored, as in Unity.</summary>
		public static void Destroy(Object obj)
		{
			// A component passed here is ignored, while Unity's Destroy removes just that
			// component from its GameObject.
			if (obj is GameObject)
				Engine.destroyed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool kept, dead;
		bool active = true;
		internal List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			Engine.roots.Add(this);
			transform = new Transform();
			Attach(transform);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Only the flag changes here; unlike Unity, no OnEnable or OnDisable is sent to the
			// scripts.
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour && activeInHierarchy && Engine.roots.Contains(transform.root.gameObject))
				Engine.Wake((MonoBehaviour)c);
		}

		/// <summary>A named GameObject among the active ones of the scene, or null.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.Active())
				if (go.name == name)
					return go;
			return null;
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			foreach (Component c in components)
				if (!(c is Transform))
					copy.Attach(c.Copy());
			foreach (Transform child in transform.children)
				child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	/// <summary>Translation only: a world position is the parent's position plus the local offset.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get
			{
				Engine.MainThreadOnly("Transform.position");
				return parentTransform == null ? localPosition : parentTransform.position + localPosition;
			}
			set
			{
				Engine.MainThreadOnly("Transform.position");
				localPosition = parentTransform == null ? value : value - parentTransform.position;
			}
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				else
					Engine.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				else
					Engine.roots.Add(gameObject);
				position = world;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		/// <summary>
		/// Only direct children are matched, by exact name; Unity's Transform.Find also accepts
		/// slash-separated paths such as "a/b".
		/// </summary>
		public Transform Find(string name)
		{
			foreach (Transform child in children)
				if (child.name == name)
					return child;
			return null;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation.eulerAngles = Quaternion.Wrap(rotation.eulerAngles + new Vector3(xAngle, yAngle, zAngle));
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { script = this, method = methodName, due = Engine.time + time });
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awake = copy.started = false;
			return copy;
		}
	}
}
