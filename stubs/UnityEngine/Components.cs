// Engine stand-in for Unity (4.x API): the components and assets that src/ uses. Nothing is drawn
// or heard: each keeps the state that the scripts set, and art is only a name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;
		public Material material { get { return shared ?? (shared = new Material()); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object { }

	public class Material : Object
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	/// <summary>Keeps the parameters set on it, in the order they were first set.</summary>
	public class Animator : Component
	{
		public Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
		}

		public void SetInteger(string name, int value)
		{
			parameters[name] = value;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1f;

		public void Play() { }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Collider : Component { }

	public class Collider2D : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class WaitForEndOfFrame { }
}
