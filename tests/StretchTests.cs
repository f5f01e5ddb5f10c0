using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StretchTests
{
	[Fact]
	public void ShowsTheStretchUnderTheHeroAndItsNeighbours()
	{
		Engine.NewScene();
		PlayerPrefs.DeleteAll();
		var stretches = new GameObject[16];
		for (var i = 0; i < 16; i++)
			stretches[i] = new GameObject("Game" + (i + 1));
		new GameObject("hero").AddComponent<master_play>().transform.position = new Vector3(120, 0, 0);

		Engine.Frame();

		for (var i = 0; i < 16; i++)
			Assert.Equal(i >= 3 && i <= 5, stretches[i].activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("GameObject", 0));
	}
}
