// Engine stand-in for Unity (4.x API): the value types and enums that src/ uses.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString()
		{
			// Prints up to three decimals without spaces, e.g. (1,2.5,0), whereas Unity gives each
			// part one decimal and separates them with a comma and space, e.g. (1.0, 2.5, 0.0).
			return string.Format(CultureInfo.InvariantCulture, "({0:0.###},{1:0.###},{2:0.###})", x, y, z);
		}
	}

	/// <summary>Held as Euler angles in degrees, each in [0, 360).</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion(); } }

		internal static Vector3 Wrap(Vector3 v)
		{
			return new Vector3((v.x % 360f + 360f) % 360f, (v.y % 360f + 360f) % 360f, (v.z % 360f + 360f) % 360f);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.###},{1:0.###},{2:0.###},{3:0.###})", r, g, b, a);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum KeyCode { Escape = 27 }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum TextureFormat { RGB24 = 3 }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
}
