using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: saves the chosen level, as the level-selection menu would, loads its scene and runs
/// frames, reading one command a line (wait S, touch NAME, lift NAME, click NAME, hit NAME, show).
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		int level = args.Length > 0 ? int.Parse(args[0]) : 1;
		PlayerPrefs.SetInt("Level", level);
		PlayerPrefs.SetInt("Truck", 1);
		Scenes.Register();
		Application.LoadLevel(level == 0 ? "Level_0" : "GamePlay");
		Engine.Frame(0f);
		Engine.Frame(0f);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 2);
			string name = words.Length > 1 ? words[1] : "";
			switch (words[0])
			{
			case "wait":
				for (int i = (int)Math.Round(float.Parse(name, CultureInfo.InvariantCulture) / 0.02f); i > 0; i--)
					Engine.Frame(0.02f);
				break;
			case "touch": Scenes.Touch(name, TouchPhase.Began); break;
			case "lift": Scenes.Touch(name, TouchPhase.Ended); break;
			case "click": Scenes.Click(name); break;
			case "hit": Scenes.Hit(name); break;
			case "show":
				Console.WriteLine("scene: " + Application.loadedLevelName);
				foreach (GameObject obj in Engine.Objects)
					if (obj.activeInHierarchy && obj.GetComponent<TextMesh>() != null)
						Console.WriteLine(obj.name + ":" + obj.GetComponent<TextMesh>().text);
				break;
			default: Console.WriteLine("unknown: " + line); break;
			}
		}
	}
}
