// Test helper: drives the player as a user does, by its typed commands. Each start is a new copy
// of the program (its assembly loaded afresh, as a new process on the phone) on a device folder of
// the test's own; the devices of one test share its Parse backend file.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game : IDisposable
{
	public readonly string Folder = Directory.CreateTempSubdirectory("game").FullName;
	public Assembly Program;
	object player;
	StringWriter output;
	public bool Running;

	/// <summary>Starts device A and waits past the splash to Home_Scene.</summary>
	public Game()
	{
		Environment.SetEnvironmentVariable("DEVICE_OFFLINE", null);
		Environment.SetEnvironmentVariable("ADS_NO_FILL", null);
		Environment.SetEnvironmentVariable("PARSE_BACKEND_FILE", Path.Combine(Folder, "backend.json"));
		Start("A");
		Do("wait 3.2");
	}

	public void Start(string device)
	{
		Environment.SetEnvironmentVariable("DEVICE_DIR", Path.Combine(Folder, device));
		Environment.SetEnvironmentVariable("DEVICE_ID", "imei-" + device);
		Console.SetOut(output = new StringWriter());
		Console.SetError(TextWriter.Null);
		Program = new AssemblyLoadContext(device, true).LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
		player = Activator.CreateInstance(Program.GetType("Player"));
		Running = true;
	}

	/// <summary>Quits the running program and starts it again on a device.</summary>
	public void Restart(string device = "A")
	{
		Do("quit");
		Start(device);
		Do("wait 3.2");
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	public string Do(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands)
			Running = (bool)player.GetType().GetMethod("Command").Invoke(player, new object[] { command });
		return output.ToString().Substring(from);
	}

	/// <summary>All that the running program printed since it started.</summary>
	public string Printed { get { return output.ToString(); } }

	public string Scene { get { return Do("show").Split('\n')[0]; } }

	/// <summary>The show line of the active object with that path from its root, or null.</summary>
	public string Line(string path)
	{
		return Do("show").Split('\n').FirstOrDefault(line => line.StartsWith(path + " "));
	}

	public string Text(string path)
	{
		return Regex.Match(Line(path), "text=\"(.*?)\" ").Groups[1].Value;
	}

	public object Call(string type, string method, params object[] args)
	{
		return Program.GetType(type).GetMethod(method).Invoke(null, args);
	}

	/// <summary>The component of that type on a GameObject of the running program, added first if asked.</summary>
	public object Component(object gameObject, string type, bool add = false)
	{
		return gameObject.GetType().GetMethod(add ? "AddComponent" : "GetComponent").MakeGenericMethod(Program.GetType(type)).Invoke(gameObject, null);
	}

	public int Pref(string key)
	{
		return (int)Call("UnityEngine.PlayerPrefs", "GetInt", key);
	}

	public void SetPref(string key, object value)
	{
		Call("UnityEngine.PlayerPrefs", value is int ? "SetInt" : "SetString", key, value);
	}

	public JsonNode Row(string device = "A")
	{
		JsonNode rows = JsonNode.Parse(File.ReadAllText(Path.Combine(Folder, "backend.json")))["UserDataTable"];
		return rows.AsArray().First(row => (string)row["user_name"] == "imei-" + device);
	}

	/// <summary>From Home_Scene through Play, the pack and the thumbnail to a level (1 to 20 of that pack).</summary>
	public void Level(int level, int pack = 1)
	{
		Do("tap Play_Button", "tap Pack_" + pack, "tap Level_Thumb_" + level);
	}

	/// <summary>Taps the unplaced tiles that spell the word.</summary>
	public void Spell(string word)
	{
		var tiles = Regex.Matches(Do("show"), "Grid_Holder/(Given_Cell_\\d+)/Text text=\"(.)\" pos=\\(-?[\\d.]+,-[5-7]").ToList();
		foreach (char letter in word)
		{
			Match tile = tiles.First(t => t.Groups[2].Value == letter.ToString());
			tiles.Remove(tile);
			Do("tap " + tile.Groups[1].Value);
		}
	}

	public void Dispose()
	{
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		Directory.Delete(Folder, true);
	}
}
