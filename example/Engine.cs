// Plays the engine's part: builds each scene's objects as they are set up in the editor, runs
// frames on a 1080x1920 screen and takes typed input, one frame a line.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Engine
{
	static AudioClip Clip(string name) => new AudioClip { name = name };

	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>
	{
		["StartUp"] = () =>
		{
			var go = new GameObject();
			var sound = go.AddComponent<StartUpSoundController_Script>();
			sound.bgMusic_MainMenuClip = Clip("main menu");
			sound.bgMusic_MenuClip = Clip("menu");
			sound.bgMusic_GamePlayClip = Clip("gameplay");
			sound.buttonSound_Clip = Clip("button");
			sound.overtack_Clip = Clip("overtake");
			sound.buttonCollide_Clip = Clip("collide");
			go.AddComponent<StartAppPlugin>();
		},
		["mainMenu"] = () =>
		{
			var menu = new GameObject().AddComponent<MenuScene>();
			menu.mySkin = new GUISkin { name = "main menu" };
			menu.LoadingSkin = new GUISkin { name = "loading" };
		},
		["HighScore"] = () => new GameObject().AddComponent<HighScoreTest>().skin = new GUISkin { name = "high score" },
	};

	readonly HashSet<GameObject> started = new HashSet<GameObject>();

	/// <summary>Starts the game: the start-up scene is loaded and runs one frame.</summary>
	public Engine()
	{
		Screen.width = 1080;
		Screen.height = 1920;
		GameObject.live.Clear();
		Application.quit = false;
		scenes["StartUp"]();
		Frame("");
	}

	/// <summary>Runs one frame with a line of input: "click X Y", "key Escape" or nothing.</summary>
	public void Frame(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GUI.click = words.Length == 3 && words[0] == "click" && int.TryParse(words[1], out var x) && int.TryParse(words[2], out var y) ? new Vector3(x, y, 0) : null;
		Input.pressed = words.Length == 2 && words[0] == "key" && Enum.TryParse<KeyCode>(words[1], out var key) ? key : null;
		if (words.Length > 0 && GUI.click == null && Input.pressed == null)
		{
			Console.WriteLine("Type click X Y, key Escape or an empty line");
			return;
		}
		foreach (var go in GameObject.live.ToArray())
			if (started.Add(go))
				go.SendMessage("Start");
		foreach (var go in GameObject.live.ToArray())
			go.SendMessage("Update");
		foreach (var go in GameObject.live.ToArray())
			go.SendMessage("OnGUI");
		var level = Application.levelToLoad;
		Application.levelToLoad = null;
		if (level == null)
			return;
		if (!scenes.ContainsKey(level))
		{
			Console.WriteLine($"Level '{level}' is not in this build; the scene stays");
			return;
		}
		Console.WriteLine("Loading level " + level);
		GameObject.live.RemoveAll(go => !go.kept);
		scenes[level]();
	}

	public static void Main()
	{
		PlayerPrefs.KeepIn("playerprefs.txt");
		var engine = new Engine();
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
			engine.Frame(line);
	}
}
