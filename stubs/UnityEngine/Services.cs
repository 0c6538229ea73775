// Engine stand-in for Unity (4.x API): the engine services that src/ calls (saved preferences,
// application, input, time, random, log, screen, textures). The device's settings come from
// environment variables: DEVICE_DIR (its folder), DEVICE_OFFLINE=1 (no network).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>Kept in memory; Save writes them to PlayerPrefs.json in the device folder, read back at a new start.</summary>
	public static class PlayerPrefs
	{
		public class Store
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;

		static string PrefsFile { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Store Prefs
		{
			get
			{
				Engine.MainThreadOnly("PlayerPrefs");
				return store ?? (store = File.Exists(PrefsFile) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(PrefsFile)) : new Store());
			}
		}

		public static int GetInt(string key)
		{
			int value;
			Prefs.Ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Prefs.Ints[key] = value;
		}

		public static float GetFloat(string key)
		{
			float value;
			Prefs.Floats.TryGetValue(key, out value);
			return value;
		}

		public static string GetString(string key)
		{
			string value;
			return Prefs.Strings.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			Prefs.Strings[key] = value;
		}

		public static void Save()
		{
			File.WriteAllText(PrefsFile, JsonSerializer.Serialize(Prefs));
		}

		public static void DeleteAll()
		{
			Engine.MainThreadOnly("PlayerPrefs");
			store = new Store();
		}
	}

	public static class Application
	{
		internal static string Setting(string name, string fallback)
		{
			string value = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(value) ? fallback : value;
		}

		public static void LoadLevel(string name)
		{
			Engine.LoadLevel(name);
		}

		public static void LoadLevel(int index)
		{
			Engine.LoadLevel(index);
		}

		public static int loadedLevel { get { return Engine.level; } }

		public static string loadedLevelName { get { return Engine.SceneName(Engine.level); } }

		public static NetworkReachability internetReachability
		{
			get { return Setting("DEVICE_OFFLINE", "0") == "1" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
		}

		/// <summary>The phone would open the URL; here it is shown on standard output.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			Engine.quit = true;
		}

		public static string persistentDataPath
		{
			get { return Directory.CreateDirectory(Setting("DEVICE_DIR", "device")).FullName; }
		}

		public static bool isEditor { get { return false; } }
	}

	public static class Input
	{
		/// <summary>True for the one frame after the key went down.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.inFixedStep ? 0.02f : 1f / 60f; } }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>From min up to, not including, max.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}
	}

	/// <summary>The log goes to standard error, so standard output carries only what a user would see.</summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + message);
		}
	}

	public static class Screen
	{
		public static int width = 480, height = 800, sleepTimeout;
	}

	/// <summary>Holds blank RGB pixels: nothing is rendered, so the screen it reads is blank.</summary>
	public class Texture2D : Object
	{
		int width, height;
		byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		public void ReadPixels(Rect source, int destX, int destY) { }

		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			MemoryStream rows = new MemoryStream();
			using (ZLibStream zlib = new ZLibStream(rows, CompressionLevel.Optimal, true))
				for (int y = 0; y < height; y++)
				{
					zlib.WriteByte(0);
					zlib.Write(pixels, y * width * 3, width * 3);
				}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			Chunk(png, "IHDR", BigEndian(width), BigEndian(height), new byte[] { 8, 2, 0, 0, 0 });
			Chunk(png, "IDAT", rows.ToArray());
			Chunk(png, "IEND");
			return png.ToArray();
		}

		static byte[] BigEndian(int n)
		{
			return new byte[] { (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n };
		}

		static void Chunk(MemoryStream png, string type, params byte[][] parts)
		{
			MemoryStream body = new MemoryStream();
			body.Write(Encoding.ASCII.GetBytes(type));
			foreach (byte[] part in parts)
				body.Write(part);
			byte[] data = body.ToArray();
			uint crc = 0xFFFFFFFF;
			foreach (byte b in data)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			png.Write(BigEndian(data.Length - 4));
			png.Write(data);
			png.Write(BigEndian((int)~crc));
		}
	}
}
