// The start: a player for the game's scripts on the engine stand-in. It builds the scenes in code
// (Scenes.cs), signs in to Play Games as a phone's account would, loads Splash and runs frames,
// taking a user's taps, back key and waits as typed commands, one a line on standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Player
{
	public static void Main()
	{
		Player player = new Player();
		string line;
		while ((line = Console.ReadLine()) != null && player.Command(line)) { }
		if (line == null)
			player.Command("quit");
	}

	/// <summary>A new start of the program on the device named by the settings.</summary>
	public Player()
	{
		Scenes.Register();
		Social.localUser.Authenticate(signedIn => Debug.Log("Play Games signed in: " + signedIn));
		Application.LoadLevel(0);
		Engine.Frame();
	}

	/// <summary>Runs one command; false once the player has ended (quit, or Application.Quit), its PlayerPrefs saved as Unity saves them on quit.</summary>
	public bool Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string name = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
		case "tap":
		case "down":
		case "up":
			GameObject go = GameObject.Find(name);
			if (go == null)
			{
				Console.WriteLine("no active object named " + name);
				break;
			}
			if (words[0] != "up")
				Press(go, "OnMouseDown");
			if (words[0] != "down")
				Press(go, "OnMouseUp");
			Wait(0.2);
			break;
		case "back":
			Engine.KeyDown(KeyCode.Escape);
			Wait(1 / 60.0);
			Wait(0.2);
			break;
		case "wait":
			Wait(double.Parse(name, CultureInfo.InvariantCulture));
			break;
		case "show":
			Show();
			break;
		case "quit":
			Engine.quit = true;
			break;
		case "":
			break;
		default:
			Console.WriteLine("commands: tap NAME, down NAME, up NAME, back, wait SECONDS, show, quit");
			break;
		}
		if (Engine.quit)
			PlayerPrefs.Save();
		return !Engine.quit;
	}

	void Press(GameObject go, string message)
	{
		Engine.Press(go, message);
		Wait(1 / 60.0);
	}

	void Wait(double seconds)
	{
		for (int n = (int)Math.Round(seconds * 60); n > 0 && !Engine.quit; n--)
			Engine.Frame();
	}

	/// <summary>The scene, then each active object: its path, text, renderer, sprite, position, rotation and animator parameters.</summary>
	void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject go in Engine.Active())
		{
			string line = go.name;
			for (Transform t = go.transform.parent; t != null; t = t.parent)
				line = t.name + "/" + line;
			TextMesh text = go.GetComponent<TextMesh>();
			if (text != null)
				line += " text=\"" + text.text.Replace("\n", "\\n") + "\"";
			Renderer renderer = go.GetComponent<Renderer>();
			if (renderer != null)
				line += " renderer=" + (renderer.enabled ? "on" : "off");
			if (renderer != null && !renderer.material.color.Equals(new Color(1f, 1f, 1f, 1f)))
				line += " color=" + renderer.material.color;
			if (renderer is SpriteRenderer && ((SpriteRenderer)renderer).sprite != null)
				line += " sprite=" + ((SpriteRenderer)renderer).sprite.name;
			line += " pos=" + go.transform.position;
			if (!go.transform.rotation.Equals(Quaternion.identity))
				line += " rot=" + go.transform.rotation.eulerAngles;
			Animator animator = go.GetComponent<Animator>();
			if (animator != null && animator.parameters.Count > 0)
				line += " anim=" + string.Join(",", animator.parameters.Select(p => p.Key + ":" + p.Value));
			Console.WriteLine(line);
		}
	}
}
