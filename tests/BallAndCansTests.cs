/*
 * Drives the ball-and-cans menus, the scene selectors and a level through the Play, Player and
 * Engine helpers. Each test checks what the game leaves behind: saved prefs, texture names,
 * positions, logged calls and the active scene. Every test starts with Play.Scene, which wipes the
 * in-memory prefs and the log, so counts from Play.Said start at zero for each load. Some tests
 * set statics on Shooter or score before loading and clear them afterwards, because static fields
 * keep their values across loads and tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Part 002: the 3D and 2D menus, credits, the scene selectors and the level's HUD and ball.</summary>
public class BallAndCansTests
{
	/// <summary>
	/// Read afresh on each use, so it shows any scene that a click has just loaded.
	/// </summary>
	static string Scene => SceneManager.GetActiveScene().name;
	/// <summary>
	/// The tests tell which state a toggle, digit or ball shows by the name of the texture on its
	/// 3D renderer.
	/// </summary>
	static Texture Look(string name) => Play.Get<Renderer>(name).material.mainTexture;
	/// <summary>
	/// The same check for 2D buttons, whose GUITexture changes on rollover or toggle.
	/// </summary>
	static Texture Picture(string name) => Play.Get<GUITexture>(name).texture;

	[Fact]
	public void MainMenuFirstRunTurnsMusicAndSoundOnAndItsButtonsMove()
	{
		// One frame after the prefs were wiped counts as a first run, and both settings are
		// expected to be written as 1.
		Play.Scene("mainmenu 1");
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal("music_texture0", Look("music").name);
		float more = Player.Find("more").transform.position.x, music = Player.Find("music").transform.position.y;
		// Samples the play button's z over 40 frames; a gap between the smallest and largest value
		// shows that it keeps moving.
		var play = Enumerable.Range(0, 40).Select(_ => { Engine.Frame(); return Player.Find("play").transform.position.z; }).ToArray();
		Assert.True(play.Min() < play.Max());
		Assert.True(Player.Find("more").transform.position.x > more);
		Assert.True(Player.Find("music").transform.position.y > music);
	}

	[Fact]
	public void MainMenuButtonsOpenTogglePlayAndBeep()
	{
		Play.Scene("mainmenu 1", 2);
		Player.Click("more");
		Player.Click("gift");
		// The more and gift buttons each open a page and each beep, so both counts are 2.
		Assert.Equal(2, Play.Said("OpenURL"));
		Assert.Equal(2, Play.Said("mainmenu plays beep"));
		Player.Click("sound");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("sound_texture1", Look("sound").name);
		Player.Click("music");
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.Equal("music_texture1", Look("music").name);
		// The sound and music clicks add only one beep between them, which brings the total to 3.
		Assert.Equal(3, Play.Said("mainmenu plays beep"));
		Player.Click("credit");
		Assert.True(crdit.is_credit_model_show);
		// Reloads so that play is clicked on a fresh menu rather than one with the credits open.
		Play.Scene("mainmenu 1", 2);
		Player.Click("play");
		Assert.Equal("select scene", Scene);
	}

	[Fact]
	public void CreditsMoveTheMenuAwayScrollWrapAndEscapeRestores()
	{
		Play.Scene("mainmenu 1", 2);
		var credits = Play.Get<crdit>("credits");
		credits.credit_menu_call();
		Assert.Equal(0, credits.Directional_light.GetComponent<Light>().intensity);
		// Opening the credits puts the 3D menu at (10, 10, 10) and sets the light to 0; Escape
		// later brings the light back to 0.5.
		Assert.Equal("(10, 10, 10)", credits.gameobject_mainmenu.transform.position.ToString());
		float y = credits.credit_p.transform.position.y;
		Engine.Frames(10);
		Assert.True(credits.credit_p.transform.position.y > y);
		// Puts the panel at y 78 to test the wrap: one frame later it is expected at -39.
		credits.credit_p.transform.position = new Vector3(0, 78, 0);
		Engine.Frame();
		Assert.Equal(-39, credits.credit_p.transform.position.y);
		Player.Key("Escape");
		Assert.False(crdit.is_credit_model_show);
		Assert.Equal(0.5f, credits.Directional_light.GetComponent<Light>().intensity);
		// Compared as an exact float, so any change to the scroll step or to where Escape puts the
		// panel changes this value.
		Assert.Equal(-38.64478f, credits.credit_p.transform.position.y);
	}

	[Fact]
	public void AttractThrowsOneBallReloadsAfterSixSecondsAndEscapeLeaves()
	{
		Play.Scene("mainmenu 1");
		var stones = Play.Get<throw_stones>("stones");
		// Single requires exactly one thrown ball clone right after the load.
		var ball = Engine.Objects.Single(g => g.name == "Ball(Clone)");
		// The index of the ball's texture in simple_ball_texture picks the matching entry of
		// speed, which must equal the ball's upward velocity.
		int k = System.Array.IndexOf(stones.simple_ball_texture, ball.GetComponent<Renderer>().material.mainTexture);
		Assert.Equal(stones.speed[k], ball.GetComponent<Rigidbody>().velocity.y);
		Engine.Frames(100);
		// After 100 frames there is still exactly one clone.
		Assert.Single(Engine.Objects, g => g.name == "Ball(Clone)");
		Player.Key("Escape");
		Assert.True(Play.Said("show_app_wall") > 0 && Play.Said("Application.Quit") > 0);
		Engine.Frames(1700);
		// A different throw_stones instance shows that the scene was loaded again during the 1700
		// frames.
		Assert.NotSame(stones, Play.Get<throw_stones>("stones"));
	}

	[Fact]
	public void AttractWaitsWhileTheCreditsShow()
	{
		Play.Scene("mainmenu 1", 2);
		var stones = Play.Get<throw_stones>("stones");
		Play.Get<crdit>("credits").credit_menu_call();
		// Runs 1900 frames, more than the 1700 that brought a reload above, and the same instance
		// remains while the credits show.
		Engine.Frames(1900);
		Assert.Same(stones, Play.Get<throw_stones>("stones"));
	}

	[Fact]
	public void ScreenButtonsRollOverOpenTheirScenesAndPages()
	{
		Play.Scene("mainmenu 1", 2);
		// Moves the pointer onto the button's screen point; the rollover texture appears after one
		// frame.
		Input.mousePosition = Player.ScreenPoint(Player.Find("btn2d_moregames"));
		Engine.Frame();
		Assert.Equal("rollOverTexture", Picture("btn2d_moregames").name);
		Player.Click("btn2d_moregames");
		// The count is 1 because Play.Scene cleared the log.
		Assert.Equal(1, Play.Said("OpenURL"));
		Player.Click("btn2d_credit");
		Assert.True(crdit.is_credit_model_show);
		Player.Click("btn2d_menu_play");
		// btn2d_menu_play leads to select_scene with an underscore, while btn2d_play and the 3D
		// play button lead to select scene with a space; these are two different scenes.
		Assert.Equal("select_scene", Scene);
		Play.Scene("mainmenu 1", 2);
		Player.Click("btn2d_play");
		Assert.Equal("select scene", Scene);
	}

	[Fact]
	public void ScreenTogglesSaveMusicAndSoundByClickAndByTouch()
	{
		Play.Scene("mainmenu 1", 2);
		Assert.Equal("MusicOn", Picture("btn2d_music").name);
		Player.Click("btn2d_music");
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.Equal("MusicOff", Picture("btn2d_music").name);
		// A touch flips the pref back, so click and touch both toggle the same setting.
		Player.Touch("btn2d_music");
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Player.Click("btn2d_sound");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("SoundOff", Picture("btn2d_sound").name);
		Player.Touch("btn2d_sound");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
	}

	[Fact]
	public void TogglesKeepASavedSettingAfterTheFirstRun()
	{
		// Zero frames, so the first-run flags below are stored before the menu's first update
		// reads them.
		Play.Scene("mainmenu 1", 0);
		PlayerPrefs.SetInt("is_first_time_game_install_music", 1);
		PlayerPrefs.SetInt("is_first_time_game_install_sound", 1);
		Engine.Frame();
		// With the flags already set, the menu does not write 1. No music or sound value is
		// stored, so music reads 0 and both toggles show off.
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.Equal("MusicOff", Picture("btn2d_music").name);
		Assert.Equal("SoundOff", Picture("btn2d_sound").name);
		Assert.Equal("sound_texture1", Look("sound").name);
	}

	[Fact]
	public void SelectorMovesBetweenScenesAndOpensAnUnlockedOne()
	{
		Play.Scene("select scene", 0);
		// Only the first scene has a score: 60 against its target of 50.
		PlayerPrefs.SetInt("Total Score1", 60);
		Engine.Frame();
		Assert.Equal(1, Play.Said("RequestInterstitial"));
		Assert.Equal("Points: 60/50", Play.Get<GUIText>("textHints").text);
		// At index 0 the left arrow is hidden by sitting at local z 50; the right arrow does the
		// same at the last index.
		Assert.Equal(50, Player.Find("left").transform.localPosition.z);
		Player.Click("right");
		Assert.Equal(1, PlayerPrefs.GetInt("current_scene_index"));
		// Index 1 is expected unlocked, while index 2 (after 0 of 100 on index 1) is locked.
		Assert.False(Play.Get<Renderer>("lock").enabled);
		Assert.Equal("Points:0/100", Play.Get<GUIText>("textHints").text);
		Player.Click("right");
		Assert.True(Play.Get<Renderer>("lock").enabled);
		// A click on a locked picture keeps the selector open and shows the requested
		// interstitial.
		Player.Click("scene_picture");
		Assert.Equal("select scene", Scene);
		Assert.Equal(1, Play.Said("ShowInterstitial"));
		Player.Click("left");
		Player.Click("scene_picture");
		// Index 1 loads s2_level1, so the scene number is the index plus 1.
		Assert.Equal("s2_level1", Scene);
	}

	[Fact]
	public void SelectorClampsAtTheEndsAndHidesTheArrowThere()
	{
		Play.Scene("select scene");
		var selector = Play.Get<selectscene>("selector");
		selector.leftarrow();
		Assert.Equal(0, PlayerPrefs.GetInt("current_scene_index"));
		// Four right steps from 0 stop at 3, the last index.
		for (int i = 0; i < 4; i++) selector.rightarrow();
		Assert.Equal(3, PlayerPrefs.GetInt("current_scene_index"));
		Assert.Equal(50, Player.Find("right").transform.localPosition.z);
		Player.Click("right");
		Assert.Equal(3, PlayerPrefs.GetInt("current_scene_index"));
	}

	[Fact]
	public void DraggingTurnsTheSelectorAndEscapeGoesBack()
	{
		Play.Scene("select scene");
		var picture = Player.ScreenPoint(Player.Find("scene_picture"));
		Input.mousePosition = picture;
		// The drag starts with Fire1 held on the picture, then moves 10 world units along x.
		Input.Press("Fire1");
		Engine.Frame();
		var to = Player.Find("scene_picture").transform.position + new Vector3(10, 0, 0);
		Input.mousePosition = Camera.main.WorldToScreenPoint(to);
		Engine.Frames(2);
		var turned = Player.Find("selector").transform.localRotation;
		// The selector's yaw in degrees is expected to equal the pointer's world x, compared to 3
		// places.
		Assert.Equal(Quaternion.Euler(0, to.x, 0).y, turned.y, 3);
		Input.mousePosition = Camera.main.WorldToScreenPoint(to + new Vector3(25, 0, 0));
		Input.Release("Fire1");
		Engine.Frame();
		// After the release, further along, the selector is back at zero yaw.
		Assert.Equal(0, Player.Find("selector").transform.localRotation.y, 3);
		Player.Key("Escape");
		Assert.Equal("mainmenu 1", Scene);
	}

	[Fact]
	public void SceneButtonLoadsLevelOneOnlyUpToTheUnlockedScene()
	{
		Play.Scene("select_scene");
		PlayerPrefs.SetInt("current_scene_index", 1);
		// Index 1 is not open with the wiped prefs, so the button does nothing; at index 0 a touch
		// loads level1.
		Player.Click("select_scene_btn");
		Assert.Equal("select_scene", Scene);
		PlayerPrefs.SetInt("current_scene_index", 0);
		Player.Touch("select_scene_btn");
		Assert.Equal("level1", Scene);
	}

	[Fact]
	public void HudShowsThrowsScoreDigitsBestScoreAndMultiplier()
	{
		// Set before the load so the HUD reads them at start: 2 throws show Cross_good_texture2,
		// and a multiplier of 3 shows ScoreMultiplier_texture2.
		Shooter.total_throw_ball = 2;
		Shooter.scoreMultiples = 3;
		score.scores = 47;
		Play.Scene("s3_level1", 0);
		// Stored before the first frame; 123 is drawn from the last digit, so bestscore0..2 show
		// 3, 2, 1 and bestscore3 is hidden.
		PlayerPrefs.SetInt("BestScore3", 123);
		Engine.Frame();
		// Cleared right after the HUD has read it, so later tests start with no score.
		score.scores = 0;
		Assert.Equal("Cross_good_texture2", Look("cross_good").name);
		Assert.Equal("ScoreMultiplier_texture2", Look("score_multiplier").name);
		// 47 splits from the last digit: number0 shows 7 and number1 shows 4.
		Assert.Equal(new[] { "Numbers_texture7", "Numbers_texture4" }, new[] { Look("number0").name, Look("number1").name });
		Assert.Equal(-43.92951f, Player.Find("number0").transform.localPosition.x);
		Assert.False(Play.Get<Renderer>("number2").enabled || Play.Get<Renderer>("number3").enabled);
		Assert.Equal(new[] { "Numbers_texture3", "Numbers_texture2", "Numbers_texture1" },
			new[] { Look("bestscore0").name, Look("bestscore1").name, Look("bestscore2").name });
		Assert.False(Play.Get<Renderer>("bestscore3").enabled);
	}

	[Theory]
	[InlineData(5, "5")]
	[InlineData(306, "603")]
	[InlineData(1234, "4321")]
	public void ScoreSplitsIntoDigitsFromTheLast(int points, string digits)
	{
		score.scores = points;
		Play.Scene("level1");
		for (int i = 0; i < 4; i++)
		{
			var r = Play.Get<Renderer>("number" + i);
			if (i < digits.Length) Assert.Equal("Numbers_texture" + digits[i], r.material.mainTexture.name);
			// Only digits from the second on are hidden when unused; number0's enabled state is
			// not checked.
			if (i > 0) Assert.Equal(i < digits.Length, r.enabled);
		}
		score.scores = 0;
	}

	[Fact]
	public void BallLandingOnTheGroundClearsTheDemandAndSetsItsTexture()
	{
		Play.Scene("level1");
		// At 2 and 4 throws, a ground contact clears the demand, sets waittimer to 0 and sets the
		// given texture.
		foreach (var (throws, texture) in new[] { (2, "ballTexture"), (4, "ballFinalTexture") })
		{
			Shooter.total_throw_ball = throws;
			Shooter.is_demand_for_set_position_of_ball = true;
			Shooter.waittimer = 3;
			// Cleared first, so the texture check proves that the ground contact set it.
			Play.Get<Renderer>("new_ball").material.mainTexture = null;
			Player.Contact("collide", "new_ball", "table");
			// Touching the table leaves the demand in place.
			Assert.True(Shooter.is_demand_for_set_position_of_ball);
			Player.Contact("collide", "new_ball", "ground");
			Assert.False(Shooter.is_demand_for_set_position_of_ball);
			Assert.Equal(0, Shooter.waittimer);
			Assert.Equal(texture, Look("new_ball").name);
		}
		Shooter.total_throw_ball = 5;
		Shooter.is_demand_for_set_position_of_ball = true;
		// At 5 throws a ground contact leaves the demand set.
		Player.Contact("collide", "new_ball", "ground");
		Assert.True(Shooter.is_demand_for_set_position_of_ball);
		// Reset because the static would carry into later tests.
		Shooter.total_throw_ball = 0;
	}

	[Fact]
	public void BallSlidesInUntilPlacedThenResetsToTheFirstCameraPosition()
	{
		Play.Scene("level1");
		var ball = Player.Find("new_ball").transform;
		var mover = Play.Get<setballmovements>("ball_mover");
		float x = ball.position.x;
		// A reset does not move the ball at once; over 40 frames it slides to x <= 0 and clears
		// is_setposition_of_ball.
		mover.reset_position_of_ball();
		Assert.Equal(x, ball.position.x);
		Engine.Frames(40);
		Assert.True(ball.position.x <= 0);
		Assert.False(setballmovements.is_setposition_of_ball);
		float placed = ball.position.x;
		Engine.Frames(5);
		Assert.Equal(placed, ball.position.x);
		// Once the ball has been placed, a second reset moves it straight to posCam1.
		mover.reset_position_of_ball();
		Assert.Equal(mover.posCam1.position.ToString(), ball.position.ToString());
	}

	[Fact]
	public void BallPlaysTheSoundOfWhatItHitsWhenSoundIsOn()
	{
		// Each part the ball can hit, paired with the clip it is expected to play.
		var sounds = new[] { ("frontwall", "SoundWall"), ("table", "SoundTable"), ("Explosion_can", "Sound_Explosion"),
			("extra", "Sound_bonus"), ("grill", "Sound_grill"), ("window", "Sound_window") };
		Play.Scene("level1", 0);
		// Stored before the first frame so that the ball starts with sound on.
		PlayerPrefs.SetInt("sound", 1);
		Engine.Frame();
		foreach (var (part, clip) in sounds)
		{
			Player.Contact("collide", "new_ball", part);
			Assert.Equal(1, Play.Said("new_ball plays " + clip));
		}
		// A plain reload wipes the prefs, leaving sound unset, and then no contact logs a clip.
		Play.Scene("level1");
		foreach (var (part, _) in sounds) Player.Contact("collide", "new_ball", part);
		Assert.Equal(0, Play.Said("new_ball plays"));
	}

	[Fact]
	public void StoneIsThrownForwardWithItsForceAndSpeed()
	{
		Play.Scene("level1");
		var stone = Engine.Objects.Single(g => g.name == "Stone(Clone)").GetComponent<Rigidbody>();
		// The stone starts at the thrower with velocity (0, 0, 20) and reaches (0, 0, 40) after
		// one more frame.
		Assert.Equal("(0, 0, 20)", stone.velocity.ToString());
		Assert.Equal(Player.Find("stone_thrower").transform.position.ToString(), stone.transform.position.ToString());
		Engine.Frame();
		Assert.Equal("(0, 0, 40)", stone.velocity.ToString());
	}

	[Fact]
	public void PointerOverThePictureShowsItsHoverTexture()
	{
		Play.Scene("level1");
		Input.mousePosition = Player.ScreenPoint(Player.Find("hover_picture"));
		Engine.Frame();
		Assert.Equal("hover", Picture("hover_picture").name);
	}
}
