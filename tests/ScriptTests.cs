/*
 * Tests level objects run on timers or input: the hammer's push and impact, the rotor, the
 * speaker's repeat, Fire2 slow motion and tangents that follow the facing.
 */
using UnityEngine;
using Xunit;

public class ScriptTests
{
	[Fact]
	public void TheHammerIsPushedInTheCyclesLastThreeSecondsAndSoundsOnHardImpacts()
	{
		Play.Start();
		var hammer = Play.Find("hammer");
		Engine.Run(1.9f);
		// At 1.9 the hammer still rests at y 0.5; by 2.5 it is at 3.5, has sounded once and
		// spawned hammer_hit.
		Assert.Equal(0.5f, hammer.position.y, 2);
		Assert.Equal(0, Play.Sounds("hammer"));
		Assert.Null(GameObject.Find("hammer_hit"));

		Engine.Run(0.6f);
		Assert.Equal(3.5f, hammer.position.y, 2);
		Assert.Equal(1, Play.Sounds("hammer"));
		Assert.NotNull(GameObject.Find("hammer_hit"));

		hammer.position += new Vector3(1, 0, 0);
		Engine.Frame();
		// Moved one unit right, it takes an x velocity of about -1 in the next frame.
		Assert.Equal(-1, hammer.rigidbody2D.velocity.x, 1);
	}

	[Fact]
	public void TheRotorSpinsBySpeedTimesTime()
	{
		Play.Start();
		Engine.Run(1);
		// 10.2 degrees after 1, so the speed is 10.2 per unit of time.
		Assert.Equal(10.2f, Play.Find("rotor").eulerAngles.z, 2);
	}

	[Fact]
	public void TheSpeakerSpeaksAgainAfterItsTime()
	{
		Play.Start();
		Engine.Run(2.9f);
		Assert.Equal(1, Play.Sounds("speaker"));
		Engine.Run(0.2f);
		Assert.Equal(2, Play.Sounds("speaker"));
	}

	[Fact]
	public void FireTwoHoldsSlowMotionAndHalvesTheMusic()
	{
		Play.Start();
		Play.Slow(true);
		Assert.True(global.time_slowdown);
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Equal(0.5f, Play.Find("music").audio.pitch);

		Play.Slow(false);
		Assert.False(global.time_slowdown);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, Play.Find("music").audio.pitch);
	}

	[Fact]
	public void TheTangentsTurnWithTheFacing()
	{
		Play.Start();
		var mesh = GameObject.Find("hero/gfx_parent/gfx").GetComponent<MeshFilter>().mesh;
		Play.Touch(100);
		Engine.Frame();
		// Facing left gives w 1 and facing right -1, on all four tangents.
		Assert.All(mesh.tangents, t => Assert.Equal(1, t.w));
		Play.Touch(900);
		Engine.Frame();
		Assert.All(mesh.tangents, t => Assert.Equal(-1, t.w));
		Assert.Equal(4, mesh.tangents.Length);
	}
}
