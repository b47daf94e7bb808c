// The host's part of the Unity engine: it builds each scene, runs the frames and reads what is typed.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Taken from the first command-line argument, or empty when there is none; Build gives it to
	/// the menu controller.
	/// </summary>
	static string storeId;

	public static void Main(string[] args)
	{
		storeId = args.FirstOrDefault() ?? "";
		string built = null;
		new GameObject("AdsManager").AddComponent<AdsManager>();
		Application.LoadLevel("menu");
		// The first pass runs on an empty line, so the menu is built and printed before any input
		// is read.
		for (string line = ""; line != null; line = Console.ReadLine())
		{
			// Numbers advance time by that many seconds and are tried before key names; any other
			// line runs a zero-second frame.
			if (!float.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
			{
				if (Enum.TryParse(line, out KeyCode key))
				{
					Engine.Key = key;
				}
				else if (line != "")
				{
					string[] words = line.Split(' ');
					foreach (GameObject g in Engine.Scene.ToList())
					{
						// The first word is the message and the last word its int argument when it
						// parses: "SetEnemiesCount 2" passes 2, "OnPlayBtn" passes null. The copy
						// lets handlers change the scene mid-loop.
						g.SendMessage(words[0], int.TryParse(words.Last(), out int value) ? value : null);
					}
				}
			}
			Engine.Frame(seconds);
			// A level loaded during that frame is built, then a zero-second frame runs Start on
			// its new behaviours.
			if (Application.loadedLevelName != built)
			{
				built = Application.loadedLevelName;
				Build(built);
				Engine.Frame(0);
			}
			Console.WriteLine(built + " | time " + Time.timeScale + " |" + string.Concat(Engine.Scene.Where(g => g.activeSelf).Select(g => " " + g.name + (g.GetComponent<Text>() is Text t ? ": " + t.text : ""))));
		}
	}

	static void Build(string level)
	{
		GameObject scene = new GameObject(level);
		if (level == "menu")
		{
			scene.AddComponent<MainMenuController>().bundleIdentifier = storeId;
			scene.AddComponent<ExitByEscBtn>();
		}
		else if (level == "loading")
		{
			scene.AddComponent<LoadingSceneController>().gameLevelName = "game";
		}
		else if (level == "game")
		{
			GUIController gui = scene.AddComponent<GUIController>();
			scene.AddComponent<GameController>();
			gui.inGameGUI = new GameObject("inGameGUI");
			gui.pauseGUI = new GameObject("pauseGUI");
			gui.gameOverGUI = Hidden("gameOverGUI");
			gui.messages = Hidden("messages");
			gui.messages.AddComponent<Text>();
			gui.restartBtn = Hidden("restartBtn");
		}
	}

	static GameObject Hidden(string name)
	{
		GameObject g = new GameObject(name);
		g.SetActive(false);
		return g;
	}
}
