/*
 * Plays the shooter's gameplay scenes through GameController, GUI_Controller and the zombie
 * behaviour, checking kill targets, spawns, HUD drawing, mission end, pause and damage. Level
 * loads with zero frames so currentLevel is stored before the controller's first update. Results
 * come from statics such as GameController.enemiesShouldDie and GUI_Controller.health, from
 * GUI.drawn for IMGUI content and from the engine log for ads and audio. Tests that must keep
 * prefs across the load wipe them first and call Scenes.Load directly, because Play.Scene would
 * wipe them again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Part 001 in its gameplay scenes: set-up, HUD, kills, waves, pause, damage and the level's objects.</summary>
public class ShooterGameplayTests
{
	static void Level(int level, string scene = "story", int frames = 2)
	{
		Play.Scene(scene, 0);
		PlayerPrefs.SetInt("currentLevel", level);
		Engine.Frames(frames);
	}

	/// <summary>Shoots living zombies dead, one a frame, as a player would.</summary>
	static void Kill(int count)
	{
		for (int i = 0; i < count; i++)
		{
			// Stops early once none are alive, so a count above the target is harmless; damage
			// equal to Life kills in one call.
			var zombie = Play.Zombies().FirstOrDefault(z => !z.IsDead);
			if (zombie == null) return;
			zombie.ReceiveDamage(new TPSA_Damage { Damage = zombie.Life });
			Engine.Frame();
		}
	}

	[Fact]
	public void LevelSetUpSpawnsTheTargetAndPlacesThePlayer()
	{
		Level(1);
		var spawn = Play.Get<GameController>("GameController").playerPosition;
		// Level 1 sets a target of 6 kills and spawns 6 zombies, with the player and the weapon at
		// spawn point 0.
		Assert.Equal(6, GameController.enemiesShouldDie);
		Assert.Equal(6, Play.Zombies().Length);
		Assert.Equal(spawn[0].transform.position.ToString(), Player.Find("Player").transform.position.ToString());
		Assert.Equal(spawn[0].transform.position.ToString(), Player.Find("waepon").transform.position.ToString());
		Engine.Frames(300);
		// Checked with == so that destroyed spawn points count as null after 300 frames.
		Assert.All(spawn, p => Assert.True(p == null));
	}

	[Theory]
	[InlineData(2, 7, 1)]
	[InlineData(11, 27, 10)]
	[InlineData(12, 28, 1)]
	public void KillTargetPackAndSpawnPointFollowTheLevel(int level, int target, int spawnIndex)
	{
		Level(level);
		var gc = Play.Get<GameController>("GameController");
		// Even levels take pack 02 and odd levels take pack 01; the zombies spawned are the target
		// or the pack size, whichever is smaller.
		var pack = level % 2 == 0 ? gc.enemyPackToInstantiate02 : gc.enemyPackToInstantiate01;
		Assert.Equal(target, GameController.enemiesShouldDie);
		Assert.Equal(System.Math.Min(target, pack.Length), Play.Zombies().Length);
		Assert.Equal(gc.playerPosition[spawnIndex].transform.position.ToString(), Player.Find("Player").transform.position.ToString());
	}

	[Theory]
	[InlineData(1, 2, 1, true, 0.6f)]
	[InlineData(0, 0, 0, false, 0.1f)]
	public void SettingsApplyAtGameplayStart(int music, int minimap, int quality, bool on, float light)
	{
		// Wiped and filled by hand because Play.Scene would clear these prefs.
		PlayerPrefs.file = null;
		PlayerPrefs.SetInt("music", music);
		PlayerPrefs.SetInt("minimap", minimap);
		PlayerPrefs.SetInt("Quality", quality);
		PlayerPrefs.SetInt("currentLevel", 1);
		Assert.True(Scenes.Load("GamePlay1"));
		var gc = Play.Get<GameController>("GameController");
		Assert.Equal(on, gc.bgmusic.activeSelf);
		Assert.Equal(on, gc.bgmusic2.activeSelf);
		// The minimap is hidden for a minimap pref of 2 and shown for 0.
		Assert.Equal(!on, gc.minimap.activeSelf);
		// Quality 1 gives a light of 0.6 with soft shadows, and quality 0 gives 0.1 with no
		// shadows.
		Assert.Equal(light, gc.mainlight.intensity);
		Assert.Equal(on ? LightShadows.Soft : LightShadows.None, gc.mainlight.shadows);
	}

	[Fact]
	public void HudShowsKillsAmmoAndPauseScaledToTheScreen()
	{
		Level(1);
		Assert.True(Play.Drew("0 / 6"));
		Assert.True(Play.Drew("ammobg"));
		// At 1280x800 the pause button is (20, 110, 80, 80); at 2560x1600 every value doubles.
		Assert.Equal(new Rect(20, 110, 80, 80), GUI.drawn.Single(d => d.content == "pausebtnstyle").rect);
		Screen.width = 2560;
		Screen.height = 1600;
		try
		{
			Engine.Frame();
			Assert.Equal(new Rect(40, 220, 160, 160), GUI.drawn.Single(d => d.content == "pausebtnstyle").rect);
		}
		finally { Screen.width = 1280; Screen.height = 800; }
	}

	[Fact]
	public void ReachingTheTargetShowsSuccessAdvancesProgressAndNextLoadsTheNextLevel()
	{
		PlayerPrefs.file = null;
		PlayerPrefs.SetInt("campaign1Completed", 1);
		PlayerPrefs.SetInt("currentLevel", 1);
		Assert.True(Scenes.Load("GamePlay1"));
		// Cleared after the load, so the interstitial count starts here.
		Engine.Log.Clear();
		Engine.Frames(2);
		Kill(6);
		Assert.True(Play.Drew("6 / 6"));
		// 61 frames after the last kill, the complete panel shows and time stops; frames still run
		// at timeScale 0.
		Engine.Frames(61);
		Assert.True(Play.Drew("completebgtext"));
		Assert.Equal(0, Time.timeScale);
		Engine.Frames(5);
		Assert.Equal(1, Play.Said("ShowInterstitial"));
		// Finishing the newest level moves campaign1Completed from 1 to 2.
		Assert.Equal(2, PlayerPrefs.GetInt("campaign1Completed"));
		Play.Button("nextstyle");
		Engine.Frame();
		Assert.Equal("GamePlay1", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Assert.Equal(2, PlayerPrefs.GetInt("currentLevel"));
		// Next reloads GamePlay1 at level 2, whose target is 7.
		Assert.Equal(7, GameController.enemiesShouldDie);
	}

	[Theory]
	[InlineData("GamePlay2", "campaign2Completed", 5, 5)]
	[InlineData("GamePlay3", "campaign3Completed", 20, 21)]
	public void OnlyTheNewestLevelAdvancesAndNextStopsAfterLevel19(string scene, string key, int completed, int after)
	{
		PlayerPrefs.file = null;
		PlayerPrefs.SetInt(key, completed);
		PlayerPrefs.SetInt("currentLevel", 20);
		Assert.True(Scenes.Load(scene));
		Engine.Frames(2);
		Kill(36);
		Engine.Frames(63);
		Assert.Equal(after, PlayerPrefs.GetInt(key));
		Assert.False(Play.Drew("nextstyle"));
		Play.Button("homestyle");
		Assert.Equal("Menu", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void ThirteenDeathsBringTheNextWaveAndNewRadarMarkers()
	{
		Level(11);
		var marker = Play.Get<Radar>("Radar").radarPrefab.name + "(Clone)";
		int first = Play.Zombies().Length;
		Assert.Equal(first, Engine.Objects.Count(g => g.name == marker));
		Kill(13);
		Engine.Frame();
		int alive = Play.Zombies().Count(z => !z.IsDead);
		// 27 is level 11's target. Example: if 15 spawned first, killing 13 leaves 2, and min(15,
		// 12) = 12 arrive, so 14 are alive.
		Assert.Equal(first - 13 + System.Math.Min(first, 27 - first), alive);
		// Each living zombie is expected to have exactly one radar marker.
		Assert.Equal(alive, Engine.Objects.Count(g => g.name == marker));
	}

	[Fact]
	public void PauseStopsTimeAndResumeRetryAndHomeWork()
	{
		Level(1);
		Play.Button("pausebtnstyle");
		Assert.Equal(0, Time.timeScale);
		Assert.False(Play.Get<GUI_Controller>("GUI_Controller").joystick.activeSelf);
		// Pausing shows one ad, hides the joystick and stops time.
		Assert.Equal(1, Play.Said("Advertisement.Show"));
		Play.Button("resumestyle");
		Assert.Equal(1, Time.timeScale);
		// Play.Button clicks what was drawn in the last frame, so a frame must pass before pause
		// is drawn again.
		Engine.Frame();
		Play.Button("pausebtnstyle");
		var before = Play.Get<GameController>("GameController");
		Play.Button("retrystyle");
		// Retry loads the story scene again, which gives a new GameController.
		Assert.NotSame(before, Play.Get<GameController>("GameController"));
		Assert.Equal("story", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Engine.Frame();
		Play.Button("pausebtnstyle");
		Play.Button("homestyle");
		Assert.Equal("Menu", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void AttackingZombieHurtsThePlayerUntilTheMissionFails()
	{
		Level(1);
		var zombie = Play.Zombies()[0];
		var animator = zombie.GetComponent<Animator>();
		// The attack state at normalized time 0.5 lets Attack calls hurt the player.
		animator.SetState(0, "Attack", 0.5f);
		Engine.Frame();
		zombie.Attack(Player.Find("Player"));
		zombie.Attack(Player.Find("Player"));
		// Two calls in one attack state bring health from 100 to 80.
		Assert.Equal(80, GUI_Controller.health);
		Engine.Frame();
		Assert.True(Play.Drew("BloodFade"));
		Engine.Frames(75);
		// The blood overlay is gone again 75 frames later.
		Assert.False(Play.Drew("BloodFade"));
		for (int i = 0; i < 4; i++)
		{
			// Each pass leaves the attack state and enters it again before one more Attack call;
			// after four passes the mission fails.
			animator.SetState(0, "Idle", 0);
			Engine.Frame();
			animator.SetState(0, "Attack", 0.5f);
			Engine.Frame();
			zombie.Attack(Player.Find("Player"));
		}
		Engine.Frames(3);
		Assert.True(Play.Drew("failedbgtext"));
		Assert.Equal(1, Play.Said("ShowInterstitial"));
		Assert.True(Play.Drew("retrystyle") && Play.Drew("homestyle"));
	}

	[Fact]
	public void ZombieOutOfItsAttackStateDoesNoHarm()
	{
		Level(1);
		Play.Zombies()[0].Attack(Player.Find("Player"));
		// Outside the attack state, Attack leaves health at 100.
		Assert.Equal(100, GUI_Controller.health);
	}

	[Fact]
	public void ZombieAttacksThePlayerWithinReachOncePerIdleTime()
	{
		Level(1);
		var zombie = Play.Zombies()[0];
		var animator = zombie.GetComponent<Animator>();
		Assert.False(animator.GetBool("Attack"));
		Player.Move("Player", zombie.transform.position);
		Engine.Frame();
		// Within reach, the zombie sets its Attack bool; entering the attack state plays the audio
		// once and clears the bool.
		Assert.True(animator.GetBool("Attack"));
		animator.SetState(0, "Attack", 0.5f);
		Engine.Frames(3);
		Assert.Equal(1, Play.Said("plays AttackAudio"));
		Assert.False(animator.GetBool("Attack"));
		Engine.Frames(540);
		// One unit beyond AttackDistance, 120 frames pass without a second attack; back in reach,
		// the second one comes at once.
		Player.Move("Player", zombie.transform.position + new Vector3(zombie.AttackDistance + 1, 0, 0));
		Engine.Frames(120);
		Assert.Equal(1, Play.Said("plays AttackAudio"));
		Player.Move("Player", zombie.transform.position);
		Engine.Frame();
		Assert.Equal(2, Play.Said("plays AttackAudio"));
	}

	[Fact]
	public void ZombieReactsToItsAnimatorStates()
	{
		Level(1);
		var zombie = Play.Zombies()[0];
		var animator = zombie.GetComponent<Animator>();
		animator.SetBool("Scream", true);
		animator.SetState(0, "Scream", 0.5f);
		Engine.Frames(3);
		Assert.Equal(1, Play.Said("plays ScreamAudio"));
		animator.SetBool("GetHit", true);
		animator.SetState(2, "Hit", 0.5f);
		Engine.Frames(3);
		Assert.Equal(1, Play.Said("plays HitAudio"));
		// The hit state plays its audio and clears GetHit.
		Assert.False(animator.GetBool("GetHit"));
		animator.SetBool("Wounded", true);
		animator.SetBool("Block", true);
		// 60 damage kills a fresh zombie, which is expected to clear Wounded and Block and to turn
		// off its eyes and ears.
		zombie.ReceiveDamage(new TPSA_Damage { Damage = 60 });
		Engine.Frame();
		Assert.False(animator.GetBool("Wounded") || animator.GetBool("Block"));
		Assert.False(zombie.GetComponentInChildren<TPSA_AI_Eyes>().Active || zombie.GetComponentInChildren<TPSA_AI_Ears>().Active);
	}

	[Fact]
	public void ZombieLosesLifeAndDiesOnceCountingOneKill()
	{
		Level(1);
		var zombie = Play.Zombies()[0];
		zombie.ReceiveDamage(new TPSA_Damage { Damage = 20 });
		// Life starts at 60, so 20 damage leaves 40 and the next 40 kill.
		Assert.Equal(40, zombie.Life);
		Assert.True(zombie.GetComponent<Animator>().GetBool("GetHit"));
		zombie.ReceiveDamage(new TPSA_Damage { Damage = 40 });
		Assert.True(zombie.IsDead);
		// Damage and Die after death add no kill and leave Life at 0.
		zombie.ReceiveDamage(new TPSA_Damage { Damage = 40 });
		zombie.Die();
		Assert.Equal(0, zombie.Life);
		Assert.Equal(1, GUI_Controller.KilledAnimals);
		Assert.Equal(1, GameController.waveIndexCounter);
	}

	[Fact]
	public void PlayerInReachMayPickUpAndLeavingClearsIt()
	{
		Level(1);
		// A stay contact with the pick-up enables picking it up, and the exit contact clears both
		// values.
		Player.Contact("stay", "Player", "PickUp");
		var player = Play.Get<TPSA_PlayerController>("Player");
		Assert.True(player.CanPickup);
		Assert.Same(Play.Get<TPSA_PickObject>("PickUp"), player.PickObject);
		Player.Contact("exit", "Player", "PickUp");
		Assert.False(player.CanPickup);
		Assert.Null(player.PickObject);
	}

	[Fact]
	public void DoorTurnsTowardsOpenAndBackWhenClosed()
	{
		Level(1);
		var door = Player.Find("Door").transform;
		// Each doorstrt message flips the door's target; 300 frames bring it to 90 degrees and
		// then back to 0.
		Player.Send("Door", "doorstrt");
		Engine.Frames(300);
		Assert.Equal(Quaternion.Euler(0, 90, 0).y, door.localRotation.y, 3);
		Player.Send("Door", "doorstrt");
		Engine.Frames(300);
		Assert.Equal(0, door.localRotation.y, 3);
	}

	[Fact]
	public void OnlyThePlayerEnteringTheTriggerOpensTheNextArea()
	{
		Level(1);
		var handler = Play.Get<SenceHandler>("SceneTrigger");
		// A zombie entering the trigger changes nothing; only the player stores LevelActivate2 and
		// swaps secne1 for secne2.
		Player.Contact("enter", Play.Zombies()[0].name, "SceneTrigger");
		Assert.True(handler.secne1.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelActivate2"));
		Player.Contact("enter", "Player", "SceneTrigger");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelActivate2"));
		Assert.False(handler.secne1.activeSelf);
		Assert.True(handler.secne2.activeSelf);
	}

	[Fact]
	public void UnityAdsInitialiseAtStartAndShowOnRequest()
	{
		Level(1);
		// The ads start once during the level's set-up, and ShowUnity logs one show.
		Assert.Equal(1, Play.Said("Advertisement.Initialize"));
		Play.Get<SimpleAds>("GameObjectAds").ShowUnity();
		Assert.Equal(1, Play.Said("Advertisement.Show"));
	}
}
