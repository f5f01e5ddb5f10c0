/*
 * Tests the energy orbs: the hero collects three orbs that trail behind him, clicks made while
 * Fire2 holds slow motion place them, and the placed points become a form with a matching polygon
 * collider and mesh. global.energy_stored counts the orbs not yet placed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnergyTests
{
	/// <summary>The hero runs through the three orbs and stops; they trail behind him.</summary>
	static Transform PickUp()
	{
		var hero = Play.Start();
		// A touch at x 900, right of the 500 centre, runs the hero right through the orbs; lifting
		// the finger lets them settle.
		Play.Touch(900);
		Engine.Run(3);
		Play.Touch(-1);
		Engine.Run(2);
		return hero;
	}

	/// <summary>The world point under the screen point, on the plane z = 0.</summary>
	static Vector2 Under(float x, float y)
	{
		var camera = Camera.main.transform.position;
		// Screen (500, 300) maps to the camera position at 60 pixels a unit, so Under(700, 400) is
		// the camera plus (3.333, 1.667).
		return new Vector2(camera.x + (x - 500) / 60, camera.y + (y - 300) / 60);
	}

	static void AssertAt(Vector2 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
	}

	[Fact]
	public void PlacedOrbsBecomeOneFormWithTheirPointsAndTriangles()
	{
		var hero = PickUp();
		Assert.Equal(3, global.energy_stored);
		var orbs = new[] { "energy1", "energy2", "energy3" }.Select(Play.Find).ToArray();
		// Nearest the hero is energy1, then energy2, then energy3, which stays within 1.5 units of
		// him.
		Assert.InRange(orbs[0].position.x, orbs[1].position.x, hero.position.x);
		Assert.InRange(orbs[2].position.x, hero.position.x - 1.5f, orbs[1].position.x);

		Play.Slow(true);
		// Placing starts from the end of the trail: the first click moves energy3, the second
		// energy2.
		Play.Click(700, 400);
		AssertAt(Under(700, 400), orbs[2].position);
		Play.Click(800, 450);
		AssertAt(Under(800, 450), orbs[1].position);
		Play.Slow(false);

		var form = GameObject.Find("energy_form");
		var path = form.GetComponent<PolygonCollider2D>().points;
		AssertAt(orbs[2].localPosition, path[0]);
		AssertAt(orbs[1].localPosition, path[1]);
		// The clicks are (100, 50) apart, so the third point is 0.1 off along (-1, 2) / √5.
		AssertAt(path[1] + new Vector2(-0.0447f, 0.0894f), path[2]);
		var mesh = form.GetComponent<MeshFilter>().mesh;
		Assert.Equal(path.Select(p => (p.x, p.y)), mesh.vertices.Select(v => (v.x, v.y)));
		// Sorted indices {0, 1, 2}: one triangle, whatever its winding.
		Assert.Equal(new[] { 0, 1, 2 }, mesh.triangles.OrderBy(i => i));
		Assert.Equal(1, global.energy_stored);

		Play.Slow(true);
		Play.Click(600, 300);
		Play.Slow(false);
		Assert.Same(form.transform, orbs[2].parent);
		Assert.Equal(0, global.energy_stored);
	}

	[Fact]
	public void AClickPlacesOnlyInSlowMotionAndALoneOrbGoesBack()
	{
		PickUp();
		var last = Play.Find("energy3");
		// Without Fire2 held, the click is ignored and all three orbs stay stored.
		Play.Click(700, 400);
		Assert.Equal(3, global.energy_stored);

		Play.Slow(true);
		Play.Click(700, 400);
		Assert.Equal(2, global.energy_stored);
		Play.Slow(false);
		// Releasing slow motion with a single placed orb returns it to storage, unparents it and
		// creates no form.
		Assert.Equal(3, global.energy_stored);
		Assert.Null(last.parent);
		Assert.False(global.form_created);

		Play.Slow(true);
		Play.Click(700, 400);
		Play.Click(800, 450);
		Play.Slow(false);
		Assert.Same(GameObject.Find("energy_form").transform, last.parent);
	}

	[Fact]
	public void TheTriangulatorCutsSquaresEitherWayAndNeedsThreePoints()
	{
		Play.Start();
		var energy = GameObject.Find("energy1").GetComponent<scr_energy>();
		var square = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1) };

		foreach (var outline in new[] { square, square.Reverse().ToArray() })
		{
			// Both windings give two triangles covering all four corners; two points give none.
			energy.initTriangulator(outline);
			var triangles = energy.Triangulate();
			Assert.Equal(6, triangles.Length);
			Assert.Equal(new[] { 0, 1, 2, 3 }, triangles.Distinct().OrderBy(i => i));
		}
		energy.initTriangulator(square.Take(2).ToArray());
		Assert.Empty(energy.Triangulate());
	}
}
