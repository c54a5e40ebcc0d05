/*
 * Drives the Menu scene, mostly with the UIManager's MYBtn_Menu message named by button and with
 * clicks on GUITexture objects. It then checks which panels are active, which prefs were written
 * and which scene loads. Prefs start wiped, so locked missions, unpaid guns and silent clicks are
 * the default, and tests store a pref to change that. The store and showroom tests read public
 * fields of UIstore, sceneGunsController and the button components directly.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Part 001's Menu scene: panels, mode label, weapon store, weapon showroom, campaign map and the menu keys.</summary>
public class ShooterMenuTests
{
	/// <summary>
	/// Sends the button name to the UIManager, the same message a menu button would send.
	/// </summary>
	static void Menu(string button) => Player.Send("UIManager", "MYBtn_Menu", button);
	/// <summary>
	/// Uses activeSelf, the object's own flag, not whether its parents are active.
	/// </summary>
	static bool Shown(string name) => Player.Find(name).activeSelf;

	[Fact]
	public void MenuButtonsWalkThePanelsAndTheMissionsLoadTheStory()
	{
		Play.Scene("Menu");
		Menu("btn_play");
		Assert.True(Shown("StoryEndlessPanel") && !Shown("MenuPanel"));
		Menu("btn_back");
		Assert.True(Shown("MenuPanel") && !Shown("StoryEndlessPanel"));
		Menu("btn_setting");
		Assert.True(Shown("SoundPanel"));
		Menu("btn_sback");
		Assert.True(Shown("MenuPanel") && !Shown("SoundPanel"));
		Menu("btn_mstore");
		Assert.True(Shown("StorePanel"));
		Menu("btn_storeback");
		Assert.True(Shown("MenuPanel") && !Shown("StorePanel"));
		Menu("btn_mstore");
		// Done in the store leads to the story/endless panel, not back to the menu.
		Menu("btn_done");
		Assert.True(Shown("StoryEndlessPanel") && !Shown("StorePanel"));
		Menu("btn_story");
		Assert.Equal("story", PlayerPrefs.GetString("Mode"));
		Assert.True(Shown("StoryPanel"));
		// Mission 2 is locked with wiped prefs, so the menu stays; mission 1 loads story at level
		// 1, and its HUD then shows 0 / 6.
		Menu("btn_2");
		Engine.Frame();
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
		Menu("btn_1");
		Engine.Frame();
		Assert.Equal("story", SceneManager.GetActiveScene().name);
		Assert.Equal(1, PlayerPrefs.GetInt("currentLevel"));
		Engine.Frame();
		Assert.True(Play.Drew("0 / 6"));
	}

	[Fact]
	public void UnlockedSecondMissionLoadsTheStory()
	{
		Play.Scene("Menu");
		// LevelActivate2 is the pref the gameplay scene trigger stores.
		PlayerPrefs.SetInt("LevelActivate2", 1);
		Menu("btn_2");
		Engine.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("currentLevel"));
		Assert.Equal("story", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void EndlessOnAFreshInstallPlaysLevelOne()
	{
		Play.Scene("Menu");
		// Endless with wiped prefs plays level 1 from spawn point 0.
		Menu("btn_endless");
		Engine.Frames(2);
		Assert.Equal("endless", PlayerPrefs.GetString("Mode"));
		Assert.Equal("Endless", SceneManager.GetActiveScene().name);
		Assert.True(Play.Drew("0 / 6"));
		var spawn = Play.Get<GameController>("GameController").playerPosition[0];
		Assert.Equal(spawn.transform.position.ToString(), Player.Find("Player").transform.position.ToString());
	}

	[Fact]
	public void LabelShowsTheMode()
	{
		Play.Scene("Menu");
		PlayerPrefs.SetString("Mode", "endless");
		Engine.Frame();
		Assert.Equal("endless", Play.Get<UnityEngine.UI.Text>("ModeLabel").text);
	}

	[Fact]
	public void StoreWalksTheGunsAndBuyShowsThePrice()
	{
		Play.Scene("Menu");
		PlayerPrefs.SetInt("LevelActivate2", 1);
		Menu("btn_mstore");
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("LevelActivate2"));
		var store = Object.FindObjectOfType<UIstore>();
		// Gun 1's power, magazine and fire rate fill the three sliders, gunNUM becomes 1 and the
		// buy button shows.
		store.next();
		Assert.Equal(store.power[1], store.slidrs[0].value);
		Assert.Equal(store.magzine[1], store.slidrs[1].value);
		Assert.Equal(store.firerate[1], store.slidrs[2].value);
		Assert.True(store.img[1].activeSelf && !store.img[0].activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("gunNUM"));
		Assert.True(store.btnbuy.activeSelf);
		store.BUY("btn_buy");
		Assert.True(store.Popup.activeSelf);
		// Gun 1 shows price[0]; gun n shows price[n - 1].
		Assert.Equal(store.price[0].ToString(), store.pri.text);
		store.yes_no(" btn_yes");
		Assert.False(store.Popup.activeSelf || store.btnbuy.activeSelf);
		Assert.True(store.label.activeSelf);
		store.BUY("btn_buy");
		store.yes_no("NO");
		// NO hides the popup and the label and brings the buy button back.
		Assert.False(store.Popup.activeSelf || store.label.activeSelf);
		Assert.True(store.btnbuy.activeSelf);
		store.previous();
		Assert.Equal(0, PlayerPrefs.GetInt("gunNUM"));
		// Gun 0 shows no buy button.
		Assert.False(store.btnbuy.activeSelf);
		Assert.True(store.img[0].activeSelf);
	}

	[Fact]
	public void StorePriceIsThatOfEachGun()
	{
		Play.Scene("Menu");
		Menu("btn_mstore");
		Engine.Frame();
		var store = Object.FindObjectOfType<UIstore>();
		for (int gun = 1; gun <= 5; gun++)
		{
			store.next();
			store.BUY("btn_buy");
			Assert.Equal(store.price[gun - 1].ToString(), store.pri.text);
		}
	}

	[Fact]
	public void ShowroomBuysAndEquipsTheM4()
	{
		Play.Scene("Menu", 2);
		// Sound is turned on so the arrow's click is logged.
		PlayerPrefs.SetInt("sound", 1);
		var name = Play.Get<sceneGunsController>("GunsController");
		Assert.Equal("MP5", name.gunname.text);
		Assert.True(Shown("EquippedButton") && !Shown("BuyButton"));
		Player.Click("WeaponRight");
		Assert.Equal("M4", name.gunname.text);
		Assert.Equal("$3000", name.gunprice.text);
		Assert.True(Shown("BuyButton"));
		Assert.Equal(1, Play.Said("WeaponRight plays btnClick"));
		PlayerPrefs.SetInt("Earnings", 5000);
		Player.Click("BuyButton");
		// Buying the M4 takes its $3000 from 5000, leaving 2000.
		Assert.Equal(2000, PlayerPrefs.GetInt("Earnings"));
		Assert.True(Shown("EquipButton") && !Shown("BuyButton"));
		Player.Click("EquipButton");
		var equip = Play.Get<sceneEquipButton>("EquipButton");
		Assert.Equal(2, PlayerPrefs.GetInt("Gun"));
		Assert.Equal(7, equip.PW.backupWeapon);
		// Equipping stores Gun 2, sets backupWeapon to 7 and presses the sixth weapon slot, not
		// the fourth.
		Assert.True(equip.InputComponent.selectWeap6Press && !equip.InputComponent.selectWeap4Press);
		Engine.Frame();
		Assert.True(Shown("EquippedButton"));
	}

	[Fact]
	public void ShowroomRefusesWhatEarningsCannotPayAndItsArrowsStopAtTheEnds()
	{
		Play.Scene("Menu", 2);
		var left = Play.Get<sceneWeapongLeft>("WeaponLeft");
		Assert.Same(left.lastTex, left.GetComponent<GUITexture>().texture);
		Player.Click("WeaponLeft");
		// Left at the first gun stays at 1 and, with sound unset, plays no click.
		Assert.Equal(1, sceneGunsController.gunno);
		Assert.Equal(0, Play.Said("plays btnClick"));
		for (int i = 0; i < 5; i++) Player.Click("WeaponRight");
		// Five right clicks stop at gun 5, where the right arrow shows its last texture.
		Assert.Equal(5, sceneGunsController.gunno);
		var right = Play.Get<sceneWeapongRight>("WeaponRight");
		Assert.Same(right.lastTex, right.GetComponent<GUITexture>().texture);
		Player.Click("BuyButton");
		// With no earnings stored, buying shows the insufficient box and leaves Gun5 at 0.
		Assert.True(Shown("InsufficientBox"));
		Assert.Equal(0, PlayerPrefs.GetInt("Gun5"));
	}

	[Fact]
	public void CampaignArrowShowsTheMapsInTurnAndStopsAtTheThird()
	{
		// A static set before the load, so the map starts at campaign 1.
		CurrentLevel.levelcount = 1;
		Play.Scene("Menu", 2);
		var arrow = Play.Get<rightLevelChange>("MapArrow");
		Assert.True(arrow.compaign1Levels.activeSelf);
		Player.Click("MapArrow");
		Assert.True(arrow.compaign2Levels.activeSelf && !arrow.compaign1Levels.activeSelf);
		Assert.Same(arrow.bghoverTex, arrow.GetComponent<GUITexture>().texture);
		PlayerPrefs.SetInt("sound", 1);
		Player.Click("MapArrow");
		Player.Click("MapArrow");
		Assert.Equal(3, CurrentLevel.levelcount);
		Assert.True(arrow.compaign3Levels.activeSelf);
		Assert.Same(arrow.lastTex, arrow.GetComponent<GUITexture>().texture);
		// Only the two clicks after sound was turned on are logged.
		Assert.Equal(2, Play.Said("MapArrow plays btnClick"));
	}

	[Fact]
	public void ClickOnTheWeaponPictureLightsItAndOnAnotherPutsItOut()
	{
		Play.Scene("Menu");
		var weapon = Object.FindObjectOfType<weaponActive>();
		Player.Click("WeaponHighlight");
		// Clicking the picture lights it, and clicking the map arrow puts it out.
		Assert.Same(weapon.activetexture, weapon.GetComponent<GUITexture>().texture);
		Player.Click("MapArrow");
		Assert.Same(weapon.normaltexture, weapon.GetComponent<GUITexture>().texture);
	}

	[Fact]
	public void MenuDropsTheFadeInAndEscapeQuits()
	{
		Play.Scene("Menu", 2);
		// Checked with == so a destroyed fade-in counts as null.
		Assert.True(Object.FindObjectOfType<MenuController>().fadein == null);
		Player.Key("Escape");
		Assert.True(Play.Said("Application.Quit") > 0);
	}
}
