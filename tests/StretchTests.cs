/*
 * Tests master_play's stretches: from the hero's x it shows the stretch under him and its
 * neighbours among Game1 to Game16, saving its number under "GameObject" while "LastLevel" keeps
 * the furthest.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// PlayerPrefs, the scene and global's static fields are shared, so the tests run one at a time.
/// </summary>
public class StretchTests
{
	/// <summary>A new scene with the sixteen stretch roots and master_play on a marker at x.</summary>
	static GameObject[] Stretches(float x, out Transform marker)
	{
		Engine.NewScene();
		var stretches = Enumerable.Range(1, 16).Select(i => new GameObject("Game" + i)).ToArray();
		marker = new GameObject("hero").AddComponent<master_play>().transform;
		marker.position = new Vector3(x, 0, 0);
		return stretches;
	}

	static int[] Active(GameObject[] stretches)
	{
		// Stretch numbers start at 1, hence index i - 1; only active roots count.
		return Enumerable.Range(1, 16).Where(i => stretches[i - 1].activeSelf).ToArray();
	}

	[Fact]
	public void ShowsTheStretchUnderTheHeroAndItsNeighbours()
	{
		PlayerPrefs.DeleteAll();
		var stretches = Stretches(120, out _);

		Engine.Frame();

		// x 120 lies in stretch 5, so 4, 5 and 6 are shown and 5 is saved.
		Assert.Equal(new[] { 4, 5, 6 }, Active(stretches));
		Assert.Equal(5, PlayerPrefs.GetInt("GameObject", 0));
	}

	[Fact]
	public void AppliesTheSavedStretchAfterARestartAndWalkingBackKeepsTheFurthest()
	{
		var hero = Play.Start();
		hero.position = new Vector3(120, 0.4f, 0);
		Engine.Frame();

		Level.Build();
		Engine.Frame();
		// GameObject.Find returns only active objects, so this lists the stretches shown after the
		// rebuild.
		Assert.Equal(new[] { 4, 5, 6 }, Enumerable.Range(1, 16).Where(i => GameObject.Find("Game" + i)).ToArray());

		Play.Touch(100);
		Engine.Run(2);
		Assert.True(global.pref_player.position.x < 110);
		Assert.Equal(4, PlayerPrefs.GetInt("GameObject", 0));
		// Walking back below x 110 saves 4 and shows Game3, while LastLevel keeps 5.
		Assert.Equal(5, PlayerPrefs.GetInt("LastLevel", 0));
		Assert.NotNull(GameObject.Find("Game3"));
	}

	[Fact]
	public void BoundariesLeaveTheStretchAndPast790Stores17ShownLike16()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("GameObject", 3);
		var stretches = Stretches(23, out var marker);
		Engine.Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("GameObject", 0));
		marker.position = new Vector3(-7, 0, 0);
		Engine.Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("GameObject", 0));
		// Neither x 23 nor x -7 changes the saved 3, and 2 to 4 stay shown.
		Assert.Equal(new[] { 2, 3, 4 }, Active(stretches));

		marker.position = new Vector3(795, 0, 0);
		Engine.Frame();
		Assert.Equal(17, PlayerPrefs.GetInt("GameObject", 0));
		Assert.Equal(17, PlayerPrefs.GetInt("LastLevel", 0));

		stretches = Stretches(795, out _);
		Engine.Frame();
		// With 17 stored and only sixteen roots, just 15 and 16 are active, as for 16.
		Assert.Equal(new[] { 15, 16 }, Active(stretches));
	}
}
