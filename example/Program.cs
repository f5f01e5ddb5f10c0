using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the level, then reads one command a line until "quit" or the end of input, and saves
/// PlayerPrefs as the engine does when it quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Level.Build();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			if (!Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
				Console.WriteLine("cannot read: " + line);
		PlayerPrefs.Save();
	}

	static bool Command(string[] words)
	{
		var numbers = new float[words.Length];
		for (var i = 1; i < words.Length; i++)
			if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
				return false;
		switch (words.FirstOrDefault() + "/" + (words.Length - 1))
		{
		case "touch/1":
		case "touch/2":
			Input.touches = new[] { new Touch { position = new Vector2(numbers[1], Screen.height / 2), tapCount = words.Length > 2 ? (int)numbers[2] : 1, phase = TouchPhase.Stationary } };
			return true;
		case "lift/0":
			Input.touches = new Touch[0];
			return true;
		case "click/2":
			Input.mousePosition = new Vector3(numbers[1], numbers[2], 0);
			Engine.SetButton("Fire1", true);
			Engine.Frame();
			Engine.SetButton("Fire1", false);
			Engine.Frame();
			return true;
		case "slow/0":
		case "normal/0":
			Engine.SetButton("Fire2", words[0] == "slow");
			return true;
		case "wait/1":
			Engine.Run(numbers[1]);
			var hero = global.pref_player.position;
			var active = Enumerable.Range(1, 16).Select(i => "Game" + i).Where(name => GameObject.Find(name));
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "time {0:0.00}: hero at ({1:0.00}, {2:0.00}), GameObject {3}, LastLevel {4}, active {5}, orbs carried {6}, energy form {7}",
				Time.time, hero.x, hero.y, PlayerPrefs.GetInt("GameObject", 1), PlayerPrefs.GetInt("LastLevel", 1), string.Join(",", active), global.energy_stored, global.form_created ? "yes" : "no"));
			return true;
		}
		return false;
	}
}
