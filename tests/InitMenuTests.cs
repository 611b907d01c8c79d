using System.Linq;
using AnimationOrTween;
using UnityEngine;
using Xunit;

/// <summary>Counts the clicks an object gets: the panel buttons that the menu clicks have no
/// script of their own.</summary>
public class Clicks : MonoBehaviour
{
	/// <summary>
	/// Read after the taps that should, or shouldn't, make the menu click the spied object.
	/// </summary>
	public int count;

	void OnClick() => count++;
}

public class InitMenuTests : HostTest
{
	/// <summary>
	/// The output count when Menu last restarted the menu. Requested and the rating test skip the
	/// lines before it, so an earlier start in the same test can't match.
	/// </summary>
	int mark;

	/// <summary>A saved game: the menu ran once (the defaults are stored), the init scene stored
	/// device type 3, the given values are stored, and the menu starts again.</summary>
	void Menu(params (string key, int value)[] saved)
	{
		MenuRan();
		// The tuples hold ints only, so a test that needs a float, as M11 does, stores it after
		// Menu and before the tap that reads it.
		foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
		// Taken before Start, so the lines the restarted menu prints at once count as its own.
		mark = host.Output.Count;
		host.Start("menu");
		host.Step();
	}

	/// <summary>
	/// 0 when nothing is stored.
	/// </summary>
	static int Gold => PlayerPrefs.GetInt("myTotalGolds");

	string[] Texts(params string[] labels) => labels.Select(Text).ToArray();

	/// <summary>
	/// Obj throws when no active object has the name, so a spy on a hidden object fails the test at
	/// once.
	/// </summary>
	Clicks Spy(string name) => Obj(name).AddComponent<Clicks>();

	/// <summary>The scene was asked for since the menu started: it loaded, or the host said it
	/// couldn't (while that scene isn't built).</summary>
	bool Requested(string scene) =>
		host.Output.Skip(mark).Any(l => l == "[scene] " + scene || l.StartsWith("[error] Level '" + scene + "'"));

	[Fact]
	public void I1_First_start_stores_device_type_0_or_keeps_it_and_TouchToStart_wakes_after_the_intro()
	{
		host.Start("init");
		// After 0.9 s the first start has stored device type 0 and the collider is still off.
		// After 0.2 s more it is on, so it wakes between 0.9 and 1.1 s.
		Run("wait 0.9");
		// The -1 default tells a missing key from a stored 0.
		Assert.Equal(0, PlayerPrefs.GetInt("deviceType", -1));
		Assert.False(Obj("TouchToStart").collider.enabled);
		Run("wait 0.2");
		Assert.True(Obj("TouchToStart").collider.enabled);
		// A second start of init in the same test keeps the stored 2 instead of writing 0 again.
		PlayerPrefs.SetInt("deviceType", 2);
		host.Start("init");
		host.Step();
		Assert.Equal(2, PlayerPrefs.GetInt("deviceType"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void I2_Tap_TouchToStart_stores_device_type_3_and_loads_the_menu()
	{
		host.Start("init");
		Run("wait 2", "tap TouchToStart", "wait 2");
		Assert.Equal("menu", Engine.CurrentScene);
		Assert.Equal(3, PlayerPrefs.GetInt("deviceType"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void I3_Camera_gets_1_6_on_listed_screens_960x540_too_and_keeps_its_aspect_on_others()
	{
		// 960x540 is 16:9, not 1.6, yet it is on the list, so the camera still gets 1.6.
		Screen.width = 960;
		Screen.height = 540;
		host.Start("init");
		host.Step();
		Assert.Equal(1.6f, Get<Camera>("MainCamera").aspect);
		// 1000x500 is off the list, and the camera's aspect stays 2 instead of becoming 1.6.
		Screen.width = 1000;
		Screen.height = 500;
		host.Start("init");
		host.Step();
		Assert.Equal(2f, Get<Camera>("MainCamera").aspect);
	}

	[Fact]
	public void M1_First_launch_writes_defaults_brings_the_language_panel_and_fills_the_menu()
	{
		// There is no MenuRan here, so this is the menu's first launch with an empty prefs file.
		host.Start("menu");
		host.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("userHealthInd2"));
		Assert.Equal(1, PlayerPrefs.GetInt("zomRateCount"));
		// The language panel stands at y 0 while the main panel waits at 1590.
		Assert.Equal(0f, Obj("PanelLanguage").transform.localPosition.y);
		Assert.Equal(1590f, Obj("PanelMain").transform.localPosition.y);
		Assert.Equal(new[] { "0", "0", "Equipment", "Locked", "Upgrade", "Upgrade" }, Texts("HighScore", "Gold", "Weapon0", "Weapon1", "UpgradeHealth", "UpgradeWeapon1"));
		Assert.False(Get<UISprite>("Player0Lock").enabled);
		Assert.True(Get<UISprite>("Player1Lock").enabled);
		// The box is unchecked while the music plays, because a checked Music box means music off,
		// as M9 shows.
		Assert.False(Get<UICheckbox>("Music").isChecked);
		Assert.True(Get<AudioSource>("MenuMusic").isPlaying);
		// Which tip shows is random, so only its form is checked.
		Assert.Matches("^Tip[1-6]$", Text("Tip"));
		Assert.Contains("[ad] shown", host.Output);
		Assert.Empty(Errors);
	}

	[Fact]
	public void M2_Language_button_stores_the_language_and_resizes_the_labels()
	{
		host.Start("menu");
		Run("wait 0.1", "tap German");
		Assert.Equal("German", PlayerPrefs.GetString("Language"));
		Assert.Equal(48f, Obj("LangLabel8").transform.localScale.x);
		Run("tap Spanish");
		Assert.Equal(42f, Obj("LangLabel8").transform.localScale.x);
		Assert.Empty(Errors);
	}

	[Fact]
	public void M3_Tap_Player1_shows_its_stats_and_prices_and_disables_Next_while_locked()
	{
		Menu();
		Run("tap Player1");
		// The speed is expected in the current culture's format, so it reads 3,5 where the decimal
		// separator is a comma.
		Assert.Equal(new[] { "Medic", "130", "1500", 3.5f.ToString(), "1800", "100", "1300", "Locked" },
			Texts("PlayerName", "PlayerHealth", "PlayerHealthPrice", "PlayerSpeed", "PlayerSpeedPrice", "PlayerDamage", "PlayerDamagePrice", "UpgradeHealth"));
		// Player1 is locked in a fresh save, so Next is off and the upgrade label reads Locked
		// until Player0 is chosen again.
		Assert.False(Get<UIButton>("Next").isEnabled);
		Assert.Equal(Direction.Forward, Get<UIButtonTween>("Player1").playDirection);
		Run("tap Player0");
		Assert.True(Get<UIButton>("Next").isEnabled);
		Assert.Equal("Upgrade", Text("UpgradeHealth"));
	}

	[Fact]
	public void M4_Buy_unlocks_the_character_and_charges_its_price()
	{
		Menu(("myTotalGolds", 5000));
		Run("tap Player1", "tap Buy");
		// 5000 - 2000 shows that the Medic costs 3000, charged both in the prefs and on the Gold
		// label.
		Assert.Equal(2000, Gold);
		Assert.Equal("2000", Text("Gold"));
		Assert.Equal(0, PlayerPrefs.GetInt("userIsLocked1"));
		Assert.False(Get<UISprite>("Player1Lock").enabled);
		Assert.True(Get<UIButton>("Next").isEnabled);
		Assert.Equal("Upgrade", Text("UpgradeHealth"));
	}

	[Fact]
	public void M5_Upgrade_buttons_raise_one_step_and_show_the_next_price()
	{
		Menu(("myTotalGolds", 10000));
		Run("tap UpgradeHealth", "tap UpgradeSpeed", "tap UpgradeDamage");
		Assert.Equal(new[] { "120", "3000", "4", "2500", "110", "2000" },
			Texts("PlayerHealth", "PlayerHealthPrice", "PlayerSpeed", "PlayerSpeedPrice", "PlayerDamage", "PlayerDamagePrice"));
		// One upgrade fills 0.2 of the bar, one of the five steps that make a stat Full. The
		// precision of 3 allows for float error.
		Assert.Equal(0.2f, Get<UISlider>("HealthBar").sliderValue, 3);
		// The three upgrades cost 3500 together, 1000 of it for the health step, the first price
		// the reset test shows for Player0.
		Assert.Equal(6500, Gold);
	}

	[Fact]
	public void M6_Weapon2_and_Sopa3_show_their_stats_and_locked_ones_tween_forward()
	{
		Menu();
		Run("tap Weapon2");
		// A locked gun shows its buy price and upgrade prices, and its tween plays forward. The
		// unlocked Weapon0 below plays in reverse.
		Assert.Equal(new[] { "SMG", "4000", "70", "1800", "Capacity", "110", "1500" },
			Texts("WeaponName", "WeaponPrice", "WeaponDamage", "WeaponDamagePrice", "WeaponCapacityTitle", "WeaponCapacity", "WeaponCapacityPrice"));
		Assert.Equal("gun2", Get<UISlicedSprite>("WeaponPicture").spriteName);
		Assert.Equal(Direction.Forward, Get<UIButtonTween>("Weapon2").playDirection);
		Run("tap Sopa3");
		// Melee items reuse the gun labels, with Force in place of Capacity.
		Assert.Equal(new[] { "Machete", "4500", "90", "2100", "Force", "10", "1800" },
			Texts("WeaponName", "WeaponPrice", "WeaponDamage", "WeaponDamagePrice", "WeaponCapacityTitle", "WeaponCapacity", "WeaponCapacityPrice"));
		Assert.Equal("melee3", Get<UISlicedSprite>("WeaponPicture").spriteName);
		Assert.Equal(Direction.Forward, Get<UIButtonTween>("Sopa3").playDirection);
		Run("tap Weapon0");
		Assert.Equal(Direction.Reverse, Get<UIButtonTween>("Weapon0").playDirection);
	}

	[Fact]
	public void M7_BuyWeapon_buys_the_shown_gun_or_melee_item()
	{
		Menu(("myTotalGolds", 10000));
		Assert.NotNull(host.Find("Weapon2Lock"));
		Run("tap Weapon2", "tap BuyWeapon");
		// The SMG's 4000 leaves 6000, and Weapon2Lock is no longer found among the active objects.
		Assert.Equal(6000, Gold);
		Assert.Equal(0, PlayerPrefs.GetInt("userWeaponIsLocked2"));
		Assert.Null(host.Find("Weapon2Lock"));
		Assert.Equal(new[] { "Equipment", "Upgrade", "6000" }, Texts("Weapon2", "UpgradeWeapon1", "WeaponGold"));
		// The Machete's 4500 leaves 1500.
		Run("tap Sopa3", "tap BuyWeapon");
		Assert.Equal(1500, Gold);
		Assert.Equal(0, PlayerPrefs.GetInt("userSopaIsLocked3"));
	}

	[Fact]
	public void M8_UpgradeWeapon_buttons_raise_damage_capacity_or_push()
	{
		Menu(("myTotalGolds", 10000));
		Run("tap Weapon0", "tap UpgradeWeapon1", "tap UpgradeWeapon2");
		// Weapon0's damage starts at 40, as the gold test shows, so one step adds 25.
		Assert.Equal(new[] { "65", "2500", "105", "3000" }, Texts("WeaponDamage", "WeaponDamagePrice", "WeaponCapacity", "WeaponCapacityPrice"));
		Run("tap Sopa0", "tap UpgradeWeapon2");
		Assert.Equal(new[] { "22", "3000" }, Texts("WeaponCapacity", "WeaponCapacityPrice"));
		// The three upgrades cost 3000 together: 10000 - 3000 = 7000.
		Assert.Equal(7000, Gold);
	}

	[Fact]
	public void M9_Music_and_Sound_switches_are_stored_and_shown()
	{
		Menu();
		Run("tap Music", "tap Sound");
		// 0 means off for both switches.
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("musicOn"), PlayerPrefs.GetInt("soundOn")));
		Assert.True(Get<UICheckbox>("Music").isChecked);
		Assert.False(Get<AudioSource>("MenuMusic").isPlaying);
		Run("tap Music");
		Assert.Equal(1, PlayerPrefs.GetInt("musicOn"));
		Assert.False(Get<UICheckbox>("Music").isChecked);
		Assert.True(Get<AudioSource>("MenuMusic").isPlaying);
	}

	[Fact]
	public void M10_ResetGame_shows_the_notice_and_BackOptionsResetLabel_hides_it()
	{
		Menu(("myTotalGolds", 5000));
		Run("tap ResetGame");
		Assert.True(Get<UILabel>("GameResetNotice").enabled);
		// Reset drops the 5000 gold, and the label shows it at once.
		Assert.Equal("0", Text("Gold"));
		Run("tap BackOptionsResetLabel");
		Assert.False(Get<UILabel>("GameResetNotice").enabled);
		Assert.Empty(Errors);
	}

	[Fact]
	public void M11_setStatistics_shows_games_kills_distance_and_destroyed_vehicles()
	{
		Menu(("gamePlayed", 7), ("totalKills", 120), ("carDesCnt", 3), ("busDesCnt", 2), ("truckDesCnt", 1));
		// The float is read when setStatistics is tapped and is shown with two decimals in the
		// current culture.
		PlayerPrefs.SetFloat("maxDistance", 345.5f);
		Run("tap setStatistics");
		Assert.Equal(new[] { "7", "120", 345.5f.ToString("f2"), "3", "2", "1" },
			Texts("StatGames", "StatKills", "StatBestDistance", "StatCars", "StatBuses", "StatTrucks"));
	}

	[Fact]
	public void M12_Missions_show_their_texts_ticks_and_gold()
	{
		Menu(("mission1", 1));
		// mission1 = 1 ticks Mission1Done. mission0 is unset, so its box stays clear.
		Assert.Equal(new[] { "miss0", "miss1", "1000" }, Texts("Mission0", "Mission1", "Mission1Gold"));
		Assert.False(Get<UICheckbox>("Mission0Done").isChecked);
		Assert.True(Get<UICheckbox>("Mission1Done").isChecked);
	}

	[Fact]
	public void M13_CheckPanels_asks_for_a_rating_every_third_play_and_later_counts_again()
	{
		Menu();
		var rate = Spy("Rate");
		var next = Spy("PlayNext");
		// The first launch left zomRateCount at 1, so two checks raise it to 3 and click PlayNext
		// each time.
		Run("tap CheckPanels", "tap CheckPanels");
		Assert.Equal((0, 2, 3), (rate.count, next.count, PlayerPrefs.GetInt("zomRateCount")));
		// At 3 the check clicks Rate instead of PlayNext and leaves the count as it is.
		Run("tap CheckPanels");
		Assert.Equal((1, 2, 3), (rate.count, next.count, PlayerPrefs.GetInt("zomRateCount")));
		// RateOrNot3 puts the count back to 1 and goes on to PlayNext, so the question returns on
		// the third check after it.
		Run("tap RateOrNot3");
		Assert.Equal((1, 3, 1), (rate.count, next.count, PlayerPrefs.GetInt("zomRateCount")));
	}

	[Fact]
	public void M14_MoreGames_and_MelderexLink_open_their_pages_and_FacebookLink_gives_1000_gold()
	{
		Menu(("myTotalGolds", 100));
		Run("tap MoreGames", "tap MelderexLink", "tap FacebookLink");
		// FacebookLink opens a page too, so the three taps print three url lines.
		Assert.Equal(3, host.Output.Count(l => l.StartsWith("[url] ")));
		Assert.Equal(1100, Gold);
		Assert.Equal("1100", Text("Gold"));
	}

	[Fact]
	public void M15_Play_stores_the_character_and_loads_the_tutorial_first_then_the_level()
	{
		Menu();
		Run("tap Player2", "tap loadPlayerPrefData", "tap CheckPlayTutorLevel");
		Assert.Equal(2, PlayerPrefs.GetInt("currentUser"));
		// The closing quote in Requested's error match keeps a message about levelTut from
		// counting as level, and the scene line has to match exactly.
		Assert.True(Requested("levelTut"));
		Assert.False(Requested("level"));
		// With tut stored as 1, the same button goes straight to the level.
		Menu(("tut", 1));
		Run("tap CheckPlayTutorLevel");
		Assert.True(Requested("level"));
		Assert.False(Requested("levelTut"));
		Menu();
		Run("tap playGame");
		Assert.True(Requested("level"));
	}

	[Fact]
	public void M16_SetCharacterSound_plays_the_chosen_voice_only()
	{
		Menu();
		Run("tap SetCharacterSound2");
		// Only the chosen model's voice plays, and tapping another one stops the first.
		Assert.Equal(new[] { false, false, true, false }, Enumerable.Range(0, 4).Select(i => Get<AudioSource>("Model" + i).isPlaying));
		Run("tap SetCharacterSound0");
		Assert.Equal(new[] { true, false, false, false }, Enumerable.Range(0, 4).Select(i => Get<AudioSource>("Model" + i).isPlaying));
	}

	[Fact]
	public void M17_Ad_buttons_hide_and_show_the_ad()
	{
		Menu();
		Run("tap AdHide");
		Assert.False(Get<AdvertisementManager>("AdvertisementManager").adShown);
		Run("tap AdShow");
		Assert.True(Get<AdvertisementManager>("AdvertisementManager").adShown);
		// Last picks the newest ad line, so the show after the hide is what counts.
		Assert.Equal("[ad] shown", host.Output.Last(l => l.StartsWith("[ad]")));
	}

	[Fact]
	public void M18_Escape_quits()
	{
		Menu();
		Run("key Escape");
		Assert.Contains("[quit] the game quits", host.Output);
	}

	[Fact]
	public void M19_BoxActive_after_the_logo_then_ClearPayLabel_and_resetSopaWeponNames()
	{
		host.Start("menu");
		// ClickBox wakes between 0.9 and 1.1 s after the menu starts, as TouchToStart does in
		// init.
		Run("wait 0.9");
		Assert.False(Get<BoxCollider>("ClickBox").enabled);
		Run("wait 0.2");
		Assert.True(Get<BoxCollider>("ClickBox").enabled);
		Get<UILabel>("PayMessage").text = "Thank you";
		Run("tap ClearPayLabel");
		Assert.Equal("", Text("PayMessage"));
		// The weapon name for Sopa3 comes from the Sopa3Name label, so the change shows on the
		// next tap. resetSopaWeponNames puts back the shared labels and leaves Sopa3Name as set.
		Get<UILabel>("Sopa3Name").text = "Cleaver";
		Run("tap Sopa3", "tap resetSopaWeponNames");
		Assert.Equal(new[] { "Pistol", "Capacity" }, Texts("WeaponName", "WeaponCapacityTitle"));
		Run("tap Sopa3");
		Assert.Equal("Cleaver", Text("WeaponName"));
	}

	[Fact]
	public void Gold_short_of_a_price_opens_the_gold_panel_and_spends_nothing()
	{
		Menu(("myTotalGolds", 900));
		var panel = Spy("GetGold");
		var weaponPanel = Spy("GetGoldWeapon");
		// Each of the four purchases costs more than 900. The two for the character open GetGold,
		// the two for the gun open GetGoldWeapon, and nothing changes.
		Run("tap Player1", "tap Buy", "tap Player0", "tap UpgradeHealth", "tap Weapon1", "tap BuyWeapon", "tap Weapon0", "tap UpgradeWeapon1");
		Assert.Equal((2, 2), (panel.count, weaponPanel.count));
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("userIsLocked1"), PlayerPrefs.GetInt("userWeaponIsLocked1")));
		Assert.Equal(new[] { "100", "40" }, Texts("PlayerHealth", "WeaponDamage"));
		Assert.Equal(900, Gold);
	}

	[Fact]
	public void Locked_character_gun_or_melee_item_takes_no_upgrade()
	{
		Menu(("myTotalGolds", 100000));
		// Player2 is locked in a fresh save, so all three upgrade buttons are off and the tap
		// spends nothing.
		Run("tap Player2", "tap UpgradeHealth");
		Assert.All(new[] { "UpgradeHealth", "UpgradeSpeed", "UpgradeDamage" }, b => Assert.False(Get<UIButton>(b).isEnabled));
		Assert.Equal("Locked", Text("UpgradeSpeed"));
		foreach (var item in new[] { "Weapon3", "Sopa5" })
		{
			// The same holds for a locked gun and a locked melee item.
			Run("tap " + item, "tap UpgradeWeapon1");
			Assert.Equal(new[] { "Locked", "Locked" }, Texts("UpgradeWeapon1", "UpgradeWeapon2"));
			Assert.False(Get<UIButton>("UpgradeWeapon1").isEnabled);
		}
		Assert.Equal(100000, Gold);
	}

	[Fact]
	public void Five_upgrades_make_a_stat_Full()
	{
		Menu(("myTotalGolds", 100000));
		Run("tap Weapon0");
		// Health rises 20 a step, from 100 to 200 in five. Each row then reads Full, clears its
		// price text and disables its button.
		for (int i = 0; i < 5; i++) Run("tap UpgradeHealth", "tap UpgradeWeapon1");
		Assert.Equal(new[] { "Full", "200", "", "Full", "" }, Texts("UpgradeHealth", "PlayerHealth", "PlayerHealthPrice", "UpgradeWeapon1", "WeaponDamagePrice"));
		Assert.False(Get<UIButton>("UpgradeHealth").isEnabled);
		Assert.False(Get<UILabel>("PlayerHealthGold").enabled);
		Assert.Equal(1f, Get<UISlider>("HealthBar").sliderValue);
		// Five steps of each stat cost 25000 and 20000 in all.
		Assert.Equal(100000 - 25000 - 20000, Gold);
	}

	[Fact]
	public void Rating_answered_yes_or_never_is_not_asked_again()
	{
		// 3 is the count at which the check asks for a rating.
		Menu(("zomRateCount", 3));
		var rate = Spy("Rate");
		// RateOrNot1 opens the store page and sets the count to -100. The three checks after it
		// leave that untouched and never click Rate.
		Run("tap RateOrNot1");
		Assert.StartsWith("[url] market://details", host.Output.Last());
		Run("tap CheckPanels", "tap CheckPanels", "tap CheckPanels");
		Assert.Equal((0, -100), (rate.count, PlayerPrefs.GetInt("zomRateCount")));
		Menu(("zomRateCount", 3));
		// RateOrNot2 sets -100 too but opens no page. The mark keeps the first run's store url out
		// of this check.
		Run("tap RateOrNot2");
		Assert.Equal(-100, PlayerPrefs.GetInt("zomRateCount"));
		Assert.DoesNotContain(host.Output.Skip(mark), l => l.StartsWith("[url]"));
	}

	[Fact]
	public void Facebook_gold_is_given_once()
	{
		Menu();
		// Two taps in one run and a third after a restart give 1000 only once, and faceLike is
		// left at 1.
		Run("tap FacebookLink", "tap FacebookLink");
		Menu();
		Run("tap FacebookLink");
		Assert.Equal(1000, Gold);
		Assert.Equal(1, PlayerPrefs.GetInt("faceLike"));
	}

	[Fact]
	public void Reset_keeps_device_type_and_language_and_drops_the_progress()
	{
		Menu(("myTotalGolds", 5000));
		// The German choice, a health upgrade and the Medic purchase all come before ResetGame.
		Run("tap German", "tap UpgradeHealth", "tap Player1", "tap Buy", "tap ResetGame");
		Assert.Equal((3, "German"), (PlayerPrefs.GetInt("deviceType"), PlayerPrefs.GetString("Language")));
		// Gold, the Medic's lock and Player0's health index go back to their fresh values of 0, 1
		// and 1.
		Assert.Equal((0, 1, 1), (Gold, PlayerPrefs.GetInt("userIsLocked1"), PlayerPrefs.GetInt("userHealthInd0")));
		// Reset sends the language panel to -1590, rather than to the 0 it has on first launch.
		Assert.Equal(-1590f, Obj("PanelLanguage").transform.localPosition.y);
		Run("tap Player0");
		// Player0 is back at 100 health with its first price of 1000.
		Assert.Equal(new[] { "100", "1000" }, Texts("PlayerHealth", "PlayerHealthPrice"));
	}
}
