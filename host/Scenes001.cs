/*
 * Builds the zombie shooter's scenes in code. Menu wires the canvas panels, the store with its
 * price and stat tables, and the weapon showroom's screen buttons. GamePlay lays out the player,
 * spawn points, a zombie prefab, the controllers and the level's props. Blanks gives unset
 * texture, clip and style fields named placeholders, so scripts that draw or play them have an
 * object to use.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Part 001, the zombie shooter: the menu and the gameplay scenes as their scene files lay them out.</summary>
public static partial class Scenes
{
	/// <summary>Build index 0: the menu panels with the weapon store, the weapon showroom, the campaign map arrow.</summary>
	static void Menu()
	{
		// With orthographic size 5 the camera sees world y from -5 to 5 around its centre.
		MainCamera(0, 0, -10, 5);
		// The FadeIn object is handed to MenuController.
		Obj("MenuController").AddComponent<MenuController>().fadein = Obj("FadeIn");

		// Local helper that adds a Text with the given string and returns it for wiring.
		Text UIText(GameObject g, string text)
		{
			var t = g.AddComponent<Text>();
			t.text = text;
			return t;
		}

		// the canvas: UIManager and its panels; the UI buttons call MYBtn_Menu, UIstore's next, previous, BUY, yes_no
		var canvas = Obj("UIManager");
		var ui = canvas.AddComponent<UIManager>();
		ui.menuPanel = Obj("MenuPanel", canvas);
		ui.menuPanel.AddComponent<Animator>();
		// Only MenuPanel starts active; every other panel is created hidden.
		ui.storendlessPanel = Hidden(Obj("StoryEndlessPanel", canvas));
		ui.storePanel = Hidden(Obj("StorePanel", canvas));
		ui.storyPanel = Hidden(Obj("StoryPanel", canvas));
		ui.soundPanel = Hidden(Obj("SoundPanel", canvas));
		var mode = Obj("ModeLabel", canvas);
		// The label script gets the Text that sits on its own object.
		mode.AddComponent<label>().mode = mode.AddComponent<Text>();

		var panel = ui.storePanel;
		var store = panel.AddComponent<UIstore>();
		store.storePanel = panel;
		store.Popup = Hidden(Obj("Popup", panel));
		// The price text is a child of the hidden Popup, so it shows only when the popup does.
		store.pri = UIText(Obj("PriceText", store.Popup), "");
		store.label = Hidden(Obj("PurchasedLabel", panel));
		store.label2 = Hidden(Obj("PurchasedLabel2", panel));
		store.btnbuy = Hidden(Obj("BtnBuy", panel));
		store.buy = UIText(Hidden(Obj("BuyText", panel)), "BUY");
		// Slider order is power, magazine, fire rate.
		string[] sliders = { "PowerSlider", "MagazineSlider", "FireRateSlider" };
		store.slidrs = new Slider[sliders.Length];
		for (int i = 0; i < sliders.Length; i++) store.slidrs[i] = Obj(sliders[i], panel).AddComponent<Slider>();
		// Six gun images; only StoreGunImage0 starts visible.
		store.img = new GameObject[6];
		for (int i = 0; i < store.img.Length; i++)
		{
			store.img[i] = Obj("StoreGunImage" + i, panel);
			if (i > 0) Hidden(store.img[i]);
		}
		store.price = new[] { 1000, 2000, 3000, 4000, 5000 };
		// Each stat table holds one entry per gun image, index 0 to 5, and every value lies
		// between 0.1 and 0.95.
		store.power = new[] { 0.3f, 0.4f, 0.5f, 0.6f, 0.8f, 0.95f };
		store.magzine = new[] { 0.5f, 0.6f, 0.65f, 0.7f, 0.2f, 0.1f };
		store.firerate = new[] { 0.7f, 0.75f, 0.65f, 0.8f, 0.3f, 0.15f };

		// the weapon showroom: screen buttons that take the pointer, none overlapping another
		var guns = Obj("GunsController").AddComponent<sceneGunsController>();
		// GUIText is placed by its transform position in viewport fractions, so both texts sit
		// centred near the top of the screen.
		guns.gunname = Obj("GunName", null, 0.5f, 0.85f).AddComponent<GUIText>();
		guns.gunprice = Obj("GunPrice", null, 0.5f, 0.78f).AddComponent<GUIText>();
		guns.mp5 = Obj("mp5");
		guns.m4 = Obj("m4");
		guns.ak47 = Obj("ak47");
		guns.shotgun = Obj("shotgun");
		guns.sniper = Obj("sniper");
		guns.extrastuff = Obj("ExtraStuff");
		guns.weaponcamera = Obj("WeaponCamera");
		guns.weaponcamera.AddComponent<Camera>();
		guns.playerobj = Obj("ShowroomPlayer");
		// The showroom player's InputControl and PlayerWeapons are the ones the equip button
		// receives.
		var input = guns.playerobj.AddComponent<InputControl>();
		var weapons = guns.playerobj.AddComponent<PlayerWeapons>();

		// Buy spans x 340 to 520, Equip x 550 to 730 and Equipped x 760 to 940, all at y 60 to
		// 130, so there is a 30-pixel gap between neighbours.
		guns.buybutton = Clickable("BuyButton", "normalTex", 340, 60, 180, 70);
		var buy = Blanks(guns.buybutton.AddComponent<sceneBuyButton>());
		buy.insufficientbox = Obj("InsufficientBox");
		// The box covers x 440 to 840 and y 480 to 630, above the row of buttons.
		Picture(buy.insufficientbox, "insufficientbox", 440, 480, 400, 150);
		guns.equipbutton = Clickable("EquipButton", "normalTex", 550, 60, 180, 70);
		var equip = Blanks(guns.equipbutton.AddComponent<sceneEquipButton>());
		equip.InputComponent = input;
		equip.PW = weapons;
		guns.equipedbutton = Obj("EquippedButton");
		Picture(guns.equipedbutton, "equipedbutton", 760, 60, 180, 70);
		// The arrows span x 60 to 180 and x 1100 to 1220 at y 340 to 460, at the screen's sides.
		Blanks(Clickable("WeaponLeft", "bgnormalTex", 60, 340, 120, 120).AddComponent<sceneWeapongLeft>());
		Blanks(Clickable("WeaponRight", "bgnormalTex", 1100, 340, 120, 120).AddComponent<sceneWeapongRight>());

		// The map arrow takes x 1100 to 1220 at y 620 to 740, above the right arrow; the weapon
		// highlight mirrors it at x 60 to 180.
		var map = Blanks(Clickable("MapArrow", "bgnormalTex", 1100, 620, 120, 120).AddComponent<rightLevelChange>());
		map.compaign1Levels = Obj("Campaign1Levels");
		map.compaign2Levels = Obj("Campaign2Levels");
		map.compaign3Levels = Obj("Campaign3Levels");
		map.compaign4Levels = Obj("Campaign4Levels");
		var highlight = Obj("WeaponHighlight");
		Picture(highlight, "normaltexture", 60, 620, 120, 120);
		Blanks(highlight.AddComponent<weaponActive>());
		// the menu pictures' states: a click on one sets TextureController.texturestate to it
		highlight.AddComponent<TextureController>().state = 3;
		map.gameObject.AddComponent<TextureController>().state = 1;
	}

	/// <summary>Build indexes 1-5 (GamePlay1, GamePlay2, GamePlay3, story, Endless): one level layout.</summary>
	static void GamePlay()
	{
		// Orthographic size 40 centred at y 10 shows world y from -30 to 50.
		MainCamera(0, 10, -50, 40);
		var light = Obj("Directional Light", null, 0, 30, 0).AddComponent<Light>();
		var music = new[] { Obj("bgmusic"), Obj("bgmusic2") };
		foreach (var m in music) m.AddComponent<AudioSource>();
		var minimap = Obj("minimap");

		var player = Obj("Player", null, 0, 0, 0, "Player");
		Box(player, 1, 2, 1);
		player.AddComponent<TPSA_PlayerController>();
		var weapons = player.AddComponent<PlayerWeapons>();
		player.AddComponent<InputControl>();
		GameObject pistol = Obj("Pistol"), weapon = Obj("waepon");
		// Spawn i sits at x -50 + 10i, z 5i; for example, spawn 10 is at x 50, z 50.
		var spawns = new GameObject[11];
		for (int i = 0; i < spawns.Length; i++) spawns[i] = Obj("PlayerPosition" + i, null, -50 + 10 * i, 0, 5 * i);

		// the zombie prefab: out of the running scene until GameController spawns it
		var zombie = Obj("Zombie", null, 0, 0, 40);
		var ai = Blanks(zombie.AddComponent<TPSA_AI_ZombieBehaviour>());
		ai.IdleAudio = new[] { Clip("IdleAudio0"), Clip("IdleAudio1") };
		// The zombie's target is the player's transform, which is boxed 1 by 2 by 1 like the
		// zombie.
		ai.AttackTarget = player.transform;
		ai.Colliders = new[] { Box(zombie, 1, 2, 1) };
		zombie.AddComponent<Animator>();
		zombie.AddComponent<NavMeshAgent>();
		ai.Mounth = zombie.AddComponent<AudioSource>();
		zombie.AddComponent<HeadLookController>();
		// Eyes and ears share a child object 1.7 units up, at head height.
		var senses = Obj("ZombieSenses", zombie, 0, 1.7f, 0);
		senses.AddComponent<TPSA_AI_Eyes>();
		senses.AddComponent<TPSA_AI_Ears>();
		Engine.Prefab(zombie);
		// Fills an array with the same prefab, so packs of 14 and 15 are that many copies of one
		// zombie.
		GameObject[] Pack(int count)
		{
			var pack = new GameObject[count];
			for (int i = 0; i < count; i++) pack[i] = zombie;
			return pack;
		}

		// GameController before Radar: Start runs in creation order and the radar marks the zombies just spawned
		var game = Obj("GameController").AddComponent<GameController>();
		game.player = player;
		game.playerPosition = spawns;
		game.enemyPackToInstantiate01 = Pack(14);
		game.enemyPackToInstantiate02 = Pack(15);
		game.minimap = minimap;
		game.Pistol = pistol;
		game.waepon = weapon;
		game.mainlight = light;
		game.bgmusic = music[0];
		game.bgmusic2 = music[1];
		var radar = Obj("Radar");
		// The marker becomes a prefab, and Radar instantiates it at each living zombie.
		radar.AddComponent<Radar>().radarPrefab = Engine.Prefab(Obj("RadarMarker"));
		game.playerRadarScript = radar;

		var gui = Blanks(Obj("GUI_Controller").AddComponent<GUI_Controller>());
		gui.joystick = Obj("Joystick");
		Picture(gui.joystick, "joystick", 40, 40, 200, 200);
		gui.playerRadarScript = radar;
		gui.weaponObj = weapon;
		gui.PlayerWeaponsComponent = weapons;
		// The ad scripts share one object.
		var ads = Obj("GameObjectAds");
		ads.AddComponent<SimpleAds>();
		ads.AddComponent<GoogleMobileAdsDemoScript>();

		var door = Obj("Door", null, 10, 0, 20);
		// A thin box, 2 wide, 4 high and 0.2 deep, at x 10, z 20.
		Box(door, 2, 4, 0.2f);
		door.AddComponent<doorscript>();
		var pick = Obj("PickUp", null, -10, 0, 10);
		Box(pick, 2, 2, 2);
		// Blanks runs first so the pick-up's unset media fields are filled before Name is set to
		// Ammo.
		Blanks(pick.AddComponent<TPSA_PickObject>()).Name = "Ammo";
		var trigger = Obj("SceneTrigger", null, 0, 0, 60);
		// A 6 by 6 by 2 box at z 60, beyond the zombie's start at z 40.
		Box(trigger, 6, 6, 2);
		var area = trigger.AddComponent<SenceHandler>();
		area.secne1 = Obj("Scene1");
		// Scene2 is hidden, so its three enemy children are inactive in the hierarchy until Scene2
		// becomes active.
		area.secne2 = Hidden(Obj("Scene2"));
		area.enime1 = Obj("Enime1", area.secne2);
		area.enime2 = Obj("Enime2", area.secne2);
		area.enime3 = Obj("Enime3", area.secne2);
	}

	/// <summary>Fills the script's empty texture, clip and style fields with blank placeholders named after the field.</summary>
	static T Blanks<T>(T script) where T : Component
	{
		// Only public instance fields of T that are still null are filled; any value already
		// assigned is kept. Example: a null Texture2D field named normalTex gets a texture named
		// normalTex.
		foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.GetValue(script) == null)
			{
				// Texture and Texture2D fields both get a Texture2D; arrays and every other type
				// stay null.
				if (f.FieldType == typeof(Texture) || f.FieldType == typeof(Texture2D)) f.SetValue(script, Tex(f.Name));
				else if (f.FieldType == typeof(AudioClip)) f.SetValue(script, Clip(f.Name));
				else if (f.FieldType == typeof(GUIStyle)) f.SetValue(script, Style(f.Name));
			}
		// Returns the same script so a call can wrap AddComponent and keep wiring.
		return script;
	}
}
