/*
 * Checks touch control of the hero: a held touch sets speed, facing and footstep audio, and a
 * double tap jumps, hovering only on a second press in the air.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
	[Fact]
	public void ATouchRunsAndTurnsTheHeroAndSetsHisFootsteps()
	{
		var hero = Play.Start();
		var body = hero.rigidbody2D;
		Play.Touch(900);
		Engine.Run(0.5f);
		Assert.Equal(4, body.velocity.x, 3);
		Assert.Equal(1, Play.Find("gfx_parent").localScale.x);
		Assert.Equal(0.9f, hero.audio.volume, 3);
		Assert.Equal(1.16f, hero.audio.pitch, 3);
		Play.Slow(true);
		Engine.Frame();
		// Slow motion halves the footstep pitch, from 1.16 to 0.58.
		Assert.Equal(0.58f, hero.audio.pitch, 3);

		Play.Touch(100);
		Engine.Frame();
		Assert.True(global.player_left);
		Assert.Equal(-1, Play.Find("gfx_parent").localScale.x);
		Assert.Equal(-4, body.velocity.x, 3);
	}

	[Fact]
	public void ADoubleTapJumpsOnceAPressWithNoHover()
	{
		var hero = Play.Start();
		var body = hero.rigidbody2D;
		Play.Touch(500, 2);
		Engine.Frame();
		Assert.Equal(global.player_jump / 3, body.velocity.y, 3);

		Engine.Run(0.5f);
		Assert.True(hero.position.y > 1);
		// The first held press never starts the hover, so fuel stays at 1 and the exhaust stays
		// off until he lands.
		Assert.Equal(1, global.player_jetpack);
		Assert.Equal(0, Play.Find("jetpack_exhaust").particleSystem.emissionRate);
		Engine.Run(3);
		Assert.Equal(0.4f, hero.position.y, 2);
	}

	[Fact]
	public void ANewPressInTheAirHoversUntilTheFuelIsSpent()
	{
		var hero = Play.Start();
		Play.Touch(500, 2);
		Engine.Frame();
		Play.Touch(-1);
		Engine.Frame();
		// Lifting and pressing again in the air starts the exhaust at rate 60 and burns fuel.
		Play.Touch(500, 2);
		Engine.Frame();
		var exhaust = Play.Find("jetpack_exhaust");
		Assert.Equal(60, exhaust.particleSystem.emissionRate);
		Assert.Equal(1, exhaust.audio.volume);
		Assert.True(global.player_jetpack < 1);

		Engine.Run(1.2f);
		Assert.True(hero.position.y > 1);
		// Once the fuel is spent, exhaust, sound and light all drop to zero.
		Assert.Equal(0, global.player_jetpack);
		Assert.Equal(0, exhaust.particleSystem.emissionRate);
		Assert.Equal(0, exhaust.audio.volume);
		Assert.Equal(0, Play.Find("jetpack_light").light.intensity);
	}
}
