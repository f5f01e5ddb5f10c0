using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The example's level in a new scene, as at launch: PlayerPrefs cleared (or holding the saved
/// stretch), global's shared state as a new launch has it, and the speaker's lines kept to be counted.
/// </summary>
static class Play
{
	static StringWriter speaker;

	public static Transform Start(int savedStretch = 0)
	{
		PlayerPrefs.DeleteAll();
		if (savedStretch > 0)
			PlayerPrefs.SetInt("GameObject", savedStretch);
		global.energies_placed = 0;
		global.energy_placed = global.form_created = global.player_left = false;
		global.prev_energy_placed = null;
		Level.Build();
		Console.SetOut(speaker = new StringWriter());
		Console.SetError(TextWriter.Null);
		Engine.Frame();
		return global.pref_player;
	}

	public static Transform Find(string name)
	{
		return GameObject.Find(name).transform;
	}

	public static int Sounds(string name)
	{
		return Regex.Matches(speaker.ToString(), "sound: " + name + "\\b").Count;
	}

	/// <summary>One finger held at screen x with its tap count; a negative x lifts it.</summary>
	public static void Touch(float x, int taps = 1)
	{
		Input.touches = x < 0 ? new Touch[0] : new[] { new Touch { position = new Vector2(x, 300), tapCount = taps, phase = TouchPhase.Stationary } };
	}

	public static void Click(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Engine.SetButton("Fire1", true);
		Engine.Frame();
		Engine.SetButton("Fire1", false);
		Engine.Frame();
	}

	public static void Slow(bool held)
	{
		Engine.SetButton("Fire2", held);
		Engine.Frame();
	}

	/// <summary>The hero steps into the object, then away from it.</summary>
	public static void Hit(string name)
	{
		var hero = global.pref_player;
		hero.position = Find(name).position;
		Engine.Frame();
		hero.position = new Vector3(20, 0.4f, 0);
		Engine.Frame();
	}
}
