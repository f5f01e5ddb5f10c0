/*
 * Tests props that react on contact, counting sounds from the captured "sound: name" console
 * lines; a prop that has sounded stays quiet for a while.
 */
using UnityEngine;
using Xunit;

public class PropTests
{
	/// <summary>A hit sounds; another after within seconds does not; one after more seconds does.</summary>
	static void SoundsThenRests(string name, float within, float more)
	{
		Play.Start();
		Play.Hit(name);
		Engine.Run(within);
		Play.Hit(name);
		Assert.Equal(1, Play.Sounds(name));

		Engine.Run(more);
		Play.Hit(name);
		Assert.Equal(2, Play.Sounds(name));
	}

	[Fact]
	public void PerdSoundsOnEntryThenRestsForTwiceItsClip()
	{
		// Quiet at 2.5 after the first hit, heard again by 3.1.
		SoundsThenRests("perd", 2.5f, 0.6f);
	}

	[Fact]
	public void RoohLetsZendegiPassForFourSeconds()
	{
		Play.Start();
		var soul = GameObject.Find("rooh").GetComponent<BoxCollider2D>();
		Engine.Run(1);
		// The collider is off at 1 and at 4 and is back on by 5.
		Assert.False(soul.enabled);
		Assert.True(soul.transform.position.y < 1.4f);

		Engine.Run(3);
		Assert.False(soul.enabled);
		Engine.Run(1);
		Assert.True(soul.enabled);
	}

	[Fact]
	public void SangGheltHidesThePlankSoTheHeroPasses()
	{
		// From saved stretch 15, running right for 6 carries the hero past x 771 once the plank's
		// sprite and collider are off.
		var hero = Play.Start(15);
		var plank = GameObject.Find("Game15/Chob");
		Play.Touch(900);
		Engine.Run(6);

		Assert.True(hero.position.x > 771);
		Assert.False(plank.GetComponent<SpriteRenderer>().enabled);
		Assert.False(plank.GetComponent<PolygonCollider2D>().enabled);
		Assert.Equal(1, Play.Sounds("sang_ghelt"));
	}

	[Fact]
	public void SangSedaSoundsOnlyWhenThePlayerHitsIt()
	{
		Play.Start();
		Play.Hit("stone");
		Assert.Equal(1, Play.Sounds("stone"));

		Play.Find("chain").position = Play.Find("stone").position;
		Engine.Frame();
		Assert.Equal(1, Play.Sounds("chain"));
		// The chain entering the stone sounds only the chain.
		Assert.Equal(1, Play.Sounds("stone"));
	}

	[Fact]
	public void ZanjirSoundsAtMostOnceAClip()
	{
		SoundsThenRests("chain", 0.6f, 0.3f);
	}
}
