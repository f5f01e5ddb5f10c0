using UnityEngine;

/// <summary>
/// Builds the level through the engine stand-in, set up the way the Inspector would set it: the
/// sixteen stretches with their ground, the hero, the orbs and the props. Every script is on it once.
/// </summary>
public static class Level
{
	/// <summary>Where master_play's stretches begin; the last one ends at 800.</summary>
	public static readonly float[] begins = { -7, 23, 44, 97, 110, 150, 185, 260, 370, 450, 494, 550, 671, 720, 750, 781, 800 };
	public const int ground = 8;

	/// <summary>A new scene with the level; the hero stands at the start of the saved stretch.</summary>
	public static void Build()
	{
		Engine.NewScene();
		var roots = new GameObject[16];
		for (var i = 0; i < 16; i++)
		{
			roots[i] = Make("Game" + (i + 1), null, begins[i], 0);
			var floor = Make("ground", roots[i].transform, (begins[i + 1] - begins[i]) / 2, -0.5f);
			floor.layer = ground;
			floor.AddComponent<BoxCollider2D>().size = new Vector2(begins[i + 1] - begins[i], 1);
		}

		var stretch = System.Math.Clamp(PlayerPrefs.GetInt("GameObject", 1), 1, 16);
		var hero = Make("hero", null, begins[stretch - 1] + 5, 0.4f);
		hero.tag = "Player";
		hero.AddComponent<Rigidbody2D>();
		hero.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.8f);
		Sound(hero, "footsteps", 0.5f);
		var player = hero.AddComponent<scr_player>();
		hero.AddComponent<master_play>();
		var camera = Make("camera", hero.transform, 0, 0);
		camera.transform.localPosition = new Vector3(0, 0, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();

		player.pref_gfx_parent = Make("gfx_parent", hero.transform, 0, 0).transform;
		var gfx = Make("gfx", player.pref_gfx_parent, 0, 0);
		gfx.AddComponent<Animation>();
		gfx.AddComponent<MeshFilter>().mesh = new Mesh { vertices = new[] { new Vector3(-0.5f, -0.5f, 0), new Vector3(0.5f, -0.5f, 0), new Vector3(0.5f, 0.5f, 0), new Vector3(-0.5f, 0.5f, 0) }, triangles = new[] { 0, 2, 1, 0, 3, 2 } };
		gfx.AddComponent<scr_flip_normals>();
		player.pref_gfx = gfx.transform;
		player.pref_grounded_parts = Make("dust", hero.transform, 0, -0.4f).AddComponent<ParticleSystem>().transform;
		var exhaust = Make("jetpack_exhaust", hero.transform, -0.2f, 0);
		exhaust.AddComponent<ParticleSystem>();
		Sound(exhaust, "jetpack", 1);
		player.pref_jetpack_parts1 = exhaust.transform;
		player.pref_jetpack_parts2 = Make("jetpack_sparks", hero.transform, -0.2f, 0).AddComponent<ParticleSystem>().transform;
		player.pref_jetpack_light = Make("jetpack_light", hero.transform, -0.2f, 0).AddComponent<Light>().transform;
		player.prop_light = Make("prop_light", hero.transform, 0, 1).AddComponent<Light>().transform;
		player.pref_jump = Prefab("jump_effect").transform;
		player.snd_jump = AudioClip.Create("jump", 22050, 1, 44100, false, false);
		player.layer = 1 << ground;

		Make("global", null, 0, 0).AddComponent<global>();

		var pick = Prefab("pick_effect").transform;
		var form = Prefab("energy_form");
		form.AddComponent<PolygonCollider2D>();
		form.AddComponent<MeshFilter>();
		for (var i = 0; i < 3; i++)
		{
			var orb = Make("energy" + (i + 1), roots[0].transform, 9 + 2 * i, 0.6f);
			orb.AddComponent<BoxCollider2D>().isTrigger = true;
			orb.AddComponent<Animation>();
			var energy = orb.AddComponent<scr_energy>();
			var pathline = Make("pathline", orb.transform, 0, 0);
			Sound(pathline, "pathline", 0.5f);
			energy.pref_pathline = pathline.transform;
			energy.pref_gfx = Make("gfx", orb.transform, 0, 0).transform;
			energy.pref_pick = pick;
			energy.pref_energy_form = form.transform;
		}

		var game2 = roots[1].transform;
		var hammer = Make("hammer", game2, 7, 0.5f);
		hammer.AddComponent<Rigidbody2D>().mass = 10;
		hammer.AddComponent<BoxCollider2D>();
		Sound(hammer, "hammer", 0.5f);
		hammer.AddComponent<scr_hammer>().hammer_hit = Prefab("hammer_hit").transform;
		Make("ceiling", game2, 7, 5).AddComponent<BoxCollider2D>().size = new Vector2(3, 2);
		Floating(Make("chain", game2, 12, 0.6f)).AddComponent<zanjir>();
		Floating(Make("stone", game2, 15, 0.6f)).AddComponent<sang_seda>();
		var gate = Make("perd", game2, 3, 0.5f);
		gate.AddComponent<BoxCollider2D>().isTrigger = true;
		Sound(gate, "perd", 1.5f);
		gate.AddComponent<perd>();
		var soul = Make("rooh", game2, 18, 3);
		soul.AddComponent<Rigidbody2D>();
		soul.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
		soul.AddComponent<rooh>();
		var life = Make("zendegi", game2, 18, 1.5f);
		life.tag = "zendegi";
		life.AddComponent<BoxCollider2D>().size = new Vector2(1, 0.2f);
		Make("rotor", game2, 10, 7).AddComponent<scr_rotate>();
		var speaker = Make("speaker", game2, 0, 3);
		Sound(speaker, "speech", 2);
		speaker.AddComponent<scr_speech>();
		var music = Make("music", game2, 0, 0);
		Sound(music, "music", 60);
		music.AddComponent<scr_speedtopitch>();

		var game15 = roots[14].transform;
		var plank = Make("Chob", game15, 20, 1.5f);
		plank.AddComponent<SpriteRenderer>();
		plank.AddComponent<PolygonCollider2D>().SetPath(0, new[] { new Vector2(-0.25f, -1.5f), new Vector2(0.25f, -1.5f), new Vector2(0.25f, 1.5f), new Vector2(-0.25f, 1.5f) });
		var trigger = Make("sang_ghelt", game15, 16, 0.5f);
		trigger.AddComponent<BoxCollider2D>().isTrigger = true;
		Sound(trigger, "stone", 1);
		trigger.AddComponent<sang_ghelt>();
	}

	static GameObject Make(string name, Transform parent, float x, float y)
	{
		var made = new GameObject(name);
		made.transform.parent = parent;
		made.transform.localPosition = new Vector3(x, y, 0);
		return made;
	}

	/// <summary>A prefab is an object of the level kept inactive.</summary>
	static GameObject Prefab(string name)
	{
		var prefab = new GameObject(name);
		prefab.SetActive(false);
		return prefab;
	}

	static void Sound(GameObject o, string clip, float seconds)
	{
		o.AddComponent<AudioSource>().clip = AudioClip.Create(clip, (int)(seconds * 44100), 1, 44100, false, false);
	}

	/// <summary>A body with no gravity at the hero's height, with a sound.</summary>
	static GameObject Floating(GameObject o)
	{
		o.AddComponent<Rigidbody2D>().gravityScale = 0;
		o.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
		Sound(o, o.name, 0.8f);
		return o;
	}
}
