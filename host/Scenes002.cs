using UnityEngine;

/// <summary>Part 002, the ball-and-cans game: its menu, scene selectors and levels, laid out as their scene files hold them.</summary>
public static partial class Scenes
{
	/// <summary>A screen button of 150x100 pixels with its own AudioSource; its picture starts with the given texture.</summary>
	static GUITexture Button2D(string name, string texture, float x, float y) =>
		Clickable(name, texture, x, y, 150, 100).GetComponent<GUITexture>();

	/// <summary>A 3D button of the menu: a child of the menu at a world position, tagged with its name, boxed, shown by a renderer.</summary>
	static Renderer Button3D(GameObject menu, string name, float x, float y, float z)
	{
		var g = Obj(name, menu, tag: name);
		g.transform.position = new Vector3(x, y, z);
		Box(g, 1.4f, 1, 1);
		return Look(g, name + "_texture0");
	}

	/// <summary>"mainmenu 1": the camera sees x -8..8, y 17.5..27.5; the 3D buttons sit in the middle,
	/// the 2D buttons in the left (x 20..170) and right (x 1110..1260) screen columns.</summary>
	static void MainMenu()
	{
		MainCamera(0, 22.5f, -100, 5);
		var light = Obj("Directional light");
		light.AddComponent<Light>().intensity = 0.5f;

		var menu = Obj("mainmenu", null, 5.985736f, 24.55884f, 19.1217f);
		menu.AddComponent<AudioSource>();
		var m = menu.AddComponent<all_buttns_of_mainmenu>();
		m.play_renderer = Button3D(menu, "play", 0, 25.5f, -54.25f);
		m.music_renderer = Button3D(menu, "music", -3.5f, 21, -54);      // rises to y 23.19319
		m.sound_renderer = Button3D(menu, "sound", 3.5f, 21, -54);       // rises to y 23.19319
		m.more_renderer = Button3D(menu, "more", -4.5f, 19.5f, -54);     // flies in to x -1.018728
		m.credit_renderer = Button3D(menu, "credit", 0.9393215f, 19.5f, -54);
		m.gift_renderer = Button3D(menu, "gift", 3.5f, 19.5f, -54.47606f);
		m.play_texture = Texs("play_texture", 2);
		m.more_texture = Texs("more_texture", 2);
		m.credit_texture = Texs("credit_texture", 2);
		m.music_texture = Texs("music_texture", 2);
		m.sound_texture = Texs("sound_texture", 2);
		m.gift_texture = Texs("gift_texture", 2);
		m.beep = Clip("beep");

		var panel = Obj("credit_panel", null, -0.229269f, -38.64478f, -16.00513f);
		Look(panel, "credit_p");
		var c = Obj("credits").AddComponent<crdit>();
		c.gameobject_mainmenu = menu;
		c.Directional_light = light;
		c.credit_p = panel;

		var stones = Obj("stones");
		var s = stones.AddComponent<throw_stones>();
		s.StartingPosition = new Transform[6];
		s.EndingPosition = new Transform[6];
		for (int i = 0; i < 6; i++)
		{
			s.StartingPosition[i] = Obj("stone_start" + i, stones, -7.5f + 3 * i, 16, -60).transform;
			s.EndingPosition[i] = Obj("stone_end" + i, stones, 7.5f - 3 * i, 26, -54).transform;
		}
		s.Power = new[] { 20, 25, 30, 35, 40, 45 };
		s.speed = new[] { 4, 5, 6, 7, 8, 9 };
		s.simple_ball_texture = Texs("simple_ball_texture", 6);
		s._light = light;
		var ball = Obj("Ball");
		Look(ball, "ball");
		s.projectile = ball.AddComponent<Rigidbody>();
		Engine.Prefab(ball);

		foreach (var (name, x, y) in new[] { ("menu_play", 20, 420), ("moregames", 20, 230), ("gift", 20, 40) })
		{
			var t = Button2D("btn2d_" + name, "normalTexture", x, y);
			var b = t.gameObject.AddComponent<mainmenu_btns>();
			b.buttonName = name == "menu_play" ? "play" : name;
			(b.gui_texture, b.normalTexture, b.rollOverTexture, b.beep) = (t, (Texture2D)t.texture, Tex("rollOverTexture"), Clip("beep"));
		}
		var pt = Button2D("btn2d_play", "normalTexture", 20, 610);
		var p = pt.gameObject.AddComponent<play>();
		(p.buttonName, p.gui_texture, p.normalTexture, p.rollOverTexture, p.beep) = ("play", pt, (Texture2D)pt.texture, Tex("rollOverTexture"), Clip("beep"));
		foreach (var (name, y) in new[] { ("credit", 610), ("more", 420) })
		{
			var t = Button2D("btn2d_" + name, "normalTexture", 1110, y);
			var b = t.gameObject.AddComponent<moreandcreadit>();
			(b.buttonName, b.gui_texture, b.normalTexture, b.rollOverTexture, b.ButtonSound) = (name, t, (Texture2D)t.texture, Tex("rollOverTexture"), Clip("ButtonSound"));
			b.gameobject_mainmenu = menu;
		}
		var mt = Button2D("btn2d_music", "MusicOn", 1110, 230);
		var mu = mt.gameObject.AddComponent<MusicToggleButton>();
		(mu.buttonName, mu.gui_texture, mu.MusicOn, mu.MusicOff, mu.beep) = ("music", mt, (Texture2D)mt.texture, Tex("MusicOff"), Clip("beep"));
		var st = Button2D("btn2d_sound", "SoundOn", 1110, 40);
		var so = st.gameObject.AddComponent<SoundToggleButton>();
		(so.buttonName, so.gui_texture, so.SoundOn, so.SoundOff, so.beep) = ("sound", st, (Texture2D)st.texture, Tex("SoundOff"), Clip("beep"));
	}

	/// <summary>"select scene": the selector's arrows and scene picture lie at z 0 before a backdrop at z 20, so an arrow
	/// that the script sends to z 50 is behind the backdrop and out of reach; the camera sees x -40..40, y -77.4..-27.4.</summary>
	static void SelectScene()
	{
		const float row = -52.43068f;
		MainCamera(0, row, -100, 25);
		Obj("Admob").AddComponent<GoogleMobileAdsDemoScript>();
		Box(Obj("backdrop", null, 0, row, 20), 200, 200, 1);

		var selector = Obj("selector");
		selector.AddComponent<AudioSource>();
		var s = selector.AddComponent<selectscene>();
		s.SceneSelectorObject = selector;
		s.left = Obj("left", selector, -29.185f, row, 0, "left");
		s.right = Obj("right", selector, 27.7183f, row, 0, "right");
		Box(s.left, 10, 10, 1);
		Box(s.right, 10, 10, 1);
		s.left_renderer = Look(s.left, "left_arrow_Texture0");
		s.right_renderer = Look(s.right, "right_arrow_Texture0");
		var picture = Obj("scene_picture", selector, 0, row, 0, "selectscene");
		Box(picture, 40, 30, 1);
		s.scene_renderer = Look(picture, "Scene_normal_Texture0");
		var lockObj = Obj("lock", selector, 0, row, 7);
		s.lock_renderer = Look(lockObj, "lock");
		s.lock_gameobject = lockObj.transform;
		s.yes_texture = Texs("yes_texture", 2);
		s.no_texture = Texs("no_texture", 2);
		s.yes_renderer = new[] { Look(Obj("yes", selector, -10, row - 20, 0), "yes_texture0") };
		s.no_renderer = new[] { Look(Obj("no", selector, 10, row - 20, 0), "no_texture0") };
		s.left_arrow_Texture = Texs("left_arrow_Texture", 2);
		s.right_arrow_Texture = Texs("right_arrow_Texture", 2);
		s.Scene_normal_Texture = Texs("Scene_normal_Texture", 4);
		s.Scene_rollover_Texture = Texs("Scene_rollover_Texture", 4);
		s.ButtonSound = Clip("ButtonSound");
		s.textHints = Obj("textHints").AddComponent<GUIText>();
		s.Score_get_for_next_scene = new[] { 50, 100, 150, 200 };
	}

	/// <summary>"select_scene": one screen button that opens level1, and the picture of the selected scene beside it.</summary>
	static void SelectSceneButton()
	{
		MainCamera(0, 0, -10, 5);
		var t = Picture(Obj("select_scene_btn"), "gui_texture", 540, 300, 200, 200);
		var b = t.gameObject.AddComponent<select_scene_btn>();
		b.gui_texture = t;
		b.select_scene_gui_texture = Picture(Obj("select_scene_picture"), "select_scene_gui_texture", 440, 560, 400, 200);
		b.beep = Clip("beep");
	}

	/// <summary>A level: the HUD, the ball that slides in from x 2, the room's tagged parts in a row at y -5, a hover picture.</summary>
	static void Level(int sceneNo)
	{
		MainCamera(0, 2, -30, 10);
		Obj("shooter").AddComponent<Shooter>();

		var hud = Obj("score");
		var sc = hud.AddComponent<score>();
		sc.sceneNo = sceneNo;
		sc.Cross_good_texture = Texs("Cross_good_texture", 6);
		sc.Cross_good_render = Look(Obj("cross_good", hud), "Cross_good_texture0");
		sc.Numbers_texture = Texs("Numbers_texture", 10);
		sc.Numbers_renderer = new Renderer[4];
		sc.bestscore_renderer = new Renderer[4];
		for (int i = 0; i < 4; i++)
		{
			sc.Numbers_renderer[i] = Look(Obj("number" + i, hud), "Numbers_texture0");
			sc.bestscore_renderer[i] = Look(Obj("bestscore" + i, hud), "Numbers_texture0");
		}
		sc.ScoreMultiplier_texture = Texs("ScoreMultiplier_texture", 5);
		sc.ScoreMultiplier_renderer = Look(Obj("score_multiplier", hud), "ScoreMultiplier_texture0");

		var ball = Obj("new_ball", null, 2, 0, 0);
		Box(ball);
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<AudioSource>();
		var r = ball.AddComponent<relaunch_ball>();
		(r.BallRenderer, r.ballTexture, r.ballFinalTexture) = (Look(ball, "ball"), Tex("ballTexture"), Tex("ballFinalTexture"));
		var snd = ball.AddComponent<soundrelatedwithball>();
		(snd.SoundTable, snd.SoundWall, snd.SoundMirror, snd.Sound_Explosion) = (Clip("SoundTable"), Clip("SoundWall"), Clip("SoundMirror"), Clip("Sound_Explosion"));
		(snd.Sound_bonus, snd.Sound_grill, snd.Sound_window) = (Clip("Sound_bonus"), Clip("Sound_grill"), Clip("Sound_window"));
		ball.AddComponent<onTriggerEnter_stone>();

		var mover = Obj("ball_mover");
		var mv = mover.AddComponent<setballmovements>();
		mv.posCam1 = Obj("posCam1", mover, 0, 0, -2).transform;
		mv.posCam2 = Obj("posCam2", mover, 0, 3, 5).transform;
		mv.positionCurrent = Obj("positionCurrent", mover, 0, 0, 0).transform;
		mv.object_position = Obj("object_position", mover, 0, 0, 10);

		var stone = Obj("Stone");
		Look(stone, "stone");
		var thrower = Obj("stone_thrower", null, 0, 0, -10);
		thrower.AddComponent<stonethrow>().projectile = stone.AddComponent<Rigidbody>();
		Engine.Prefab(stone);

		var hover = Obj("hover_picture");
		Picture(hover, "texture", 1110, 660, 150, 120);
		hover.AddComponent<textur>().hover = Tex("hover");

		var parts = new[] { "ground", "frontwall", "table", "Explosion_can", "extra", "grill", "window" };
		for (int i = 0; i < parts.Length; i++) Box(Obj(parts[i], null, -12 + 4 * i, -5, 0, parts[i]), 2, 2, 2);
	}
}
