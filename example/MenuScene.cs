// The menu scene: MyMenuController with every label, button and item it reads; the characters,
// guns and melee items to choose, buy and upgrade; options, statistics, missions, rating, links,
// ads, and the language panel of the first launch. The logo's animation event (BoxActive to
// MenuController) comes after 1 s.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Index n in each table is character, gun or melee item n; GunNames[6] is the hand bomb that
	/// gun 6 throws in the level.
	/// </summary>
	static readonly string[] CharacterNames = { "Ranger", "Medic", "Biker", "Soldier" };
	static readonly string[] GunNames = { "Pistol", "Revolver", "SMG", "Shotgun", "Rifle", "MachineGun", "HandBomb" };
	static readonly string[] MeleeNames = { "Bat", "Pipe", "Shovel", "Machete", "Axe", "Sledgehammer", "Chainsaw" };

	public static void Menu()
	{
		var menu = Obj("MenuController").Add<MyMenuController>();
		menu.gameObject.Add<SendAfter>(s => { s.message = "BoxActive"; s.seconds = 1f; });
		menu.admob = Obj("AdvertisementManager").Add<AdvertisementManager>();
		menu.clickBox = Button("ClickBox").GetComponent<BoxCollider>();
		// The click box's collider starts off, as TouchToStart's does in the init scene.
		menu.clickBox.enabled = false;
		menu.panelMain = Obj("PanelMain").transform;
		menu.panelMain.localPosition = new Vector3(0, 0, -46);
		menu.panelLanguage = Obj("PanelLanguage").transform;
		// The main panel sits at z -46, and the language panel 1590 below it.
		menu.panelLanguage.localPosition = new Vector3(0, -1590, 0);
		foreach (var language in new[] { "English", "German", "Spanish", "French", "Turkish" })
		{
			var button = Button(language, menu.panelLanguage.gameObject);
			button.Add<LanguageButton>(l => l.language = language);
			// Each language button stores its language and also calls setLabelSize on the menu
			// when pressed.
			button.Add<UIButtonMessage>(m => { m.target = menu.gameObject; m.functionName = "setLabelSize"; });
		}
		// Thirteen placeholder labels, LangLabel0 to LangLabel12.
		menu.lblLangSize = new Transform[13];
		for (int i = 0; i < 13; i++) menu.lblLangSize[i] = Obj("LangLabel" + i).transform;

		// Local helpers: a button with UIButton, a label made localizable, and an object with a
		// sound.
		UIButton Tappable(string name) => Button(name).Add<UIButton>();
		UILocalize Localized(GameObject go)
		{
			go.Add<UILabel>();
			return go.Add<UILocalize>();
		}
		AudioSource Sound(string name) => Obj(name).Add<AudioSource>();

		// Characters: the models, their buttons, and the panel of the shown one.
		menu.allPlayers = new GameObject[4];
		menu.characterSounds = new AudioSource[4];
		menu.myPlayerMenuClass = new MyPlayerMenuClass[4];
		for (int i = 0; i < 4; i++)
		{
			// A copy of i for the lambdas, so each button keeps its own number.
			int n = i;
			var model = menu.allPlayers[i] = Obj("Model" + i);
			model.Add<Animation>();
			model.Add<Renderer>();
			menu.characterSounds[i] = model.Add<AudioSource>();
			var button = Button("Player" + i);
			var player = menu.myPlayerMenuClass[i] = button.Add<MyPlayerMenuClass>(p =>
			{
				p.playerName = CharacterNames[n];
				// Price 3000 × n: Ranger costs 0, Soldier 9000.
				p.PlayerPrice = 3000 * n;
				p.uILabelName = Label("Player" + n + "Name", "", button);
				p.uILabelPrice = Label("Player" + n + "Price", "", button);
				p.locked = Obj("Player" + n + "Lock", button).Add<UISprite>(s => s.spriteName = "lock");
				p.bgBlack = Obj("Player" + n + "Shade", button).Add<UISprite>(s => s.spriteName = "black");
			});
			// The tween is added inside the lambda, so each MyCurrentUserSet gets its own button's
			// UIButtonTween.
			button.Add<MyCurrentUserSet>(u => { u.currentUser = n; u.myMenuController = menu; u.myPlayerMenuClass = player; u.uIButtonTween = button.Add<UIButtonTween>(); });
		}
		menu.currentPlayerName = Label("PlayerName");
		string[] stats = { "Health", "Speed", "Damage" };
		var values = new UILabel[3];
		var prices = new UILabel[3];
		menu.uILabelGoldActive = new UILabel[3];
		// Five bars: 0-2 for health, speed and damage, 3 for weapon damage, 4 for capacity, filled
		// further down.
		menu.progressBars = new UISlider[5];
		menu.upgradeButton = new UIButton[3];
		menu.upgradeButtonLocalization = new UILocalize[3];
		for (int i = 0; i < 3; i++)
		{
			// Upgrade IDs start at 1: Health 1, Speed 2, Damage 3.
			int id = i + 1;
			values[i] = Label("Player" + stats[i]);
			prices[i] = Label("Player" + stats[i] + "Price");
			menu.uILabelGoldActive[i] = Label("Player" + stats[i] + "Gold", "gold");
			menu.progressBars[i] = Obj(stats[i] + "Bar").Add<UISlider>();
			var button = Button("Upgrade" + stats[i]);
			menu.upgradeButtonLocalization[i] = Localized(button);
			menu.upgradeButton[i] = button.Add<UIButton>();
			button.Add<MyPlayerUpgrade>(u => { u.myMenuController = menu; u.upgradeID = id; });
		}
		// values and prices follow the stats order, so index 0 is health, 1 speed and 2 damage.
		menu.currentPlayerHealth = values[0];
		menu.currentPlayerHealthPrice = prices[0];
		menu.currentPlayerSpeed = values[1];
		menu.currentPlayerSpeedPrice = prices[1];
		menu.currentPlayerExtraDamage = values[2];
		menu.currentPlayerExtraDamagePrice = prices[2];
		menu.uILabelTotalGolds = Label("Gold");
		var buy = Button("Buy");
		buy.Add<MyBuyButton>(b => b.myMenuController = menu);
		menu.uIButtonTweenBuy = buy.Add<UIButtonTween>();
		menu.uIButtonPlayerSelectNext = Tappable("Next");
		menu.uIButtonCallOtherPanel = Tappable("GetGold");

		// Guns and melee items, and the panel they share.
		menu.myPlayerMenuClassWeapon = new MyPlayerMenuClassWeapon[7];
		menu.myPlayerMenuClassSopa = new MyPlayerMenuClassSopa[7];
		for (int i = 0; i < 7; i++)
		{
			int n = i;
			var gun = Button("Weapon" + i);
			var gunState = Localized(gun);
			var weapon = menu.myPlayerMenuClassWeapon[i] = gun.Add<MyPlayerMenuClassWeapon>(w =>
			{
				// Price 2000 × n: Pistol costs 0, HandBomb 12000; the texture name matches the
				// level's Gun textures.
				w.weaponPrice = 2000 * n;
				w.weaponTexture = new Texture2D("gun" + n);
				w.scaleFactor = new Vector3(240, 120, 1);
				w.uILabelCurrentLabelName = Label("Weapon" + n + "Name", GunNames[n], gun);
				w.upgradeButtonLocalization = gunState;
				w.lockedPanel = Obj("Weapon" + n + "Lock", gun).transform;
			});
			// As with the characters, each gun button gets its own tween and its own
			// MyPlayerMenuClassWeapon.
			gun.Add<MyPlayerWeaponSet>(s => { s.currentWeapon = n; s.myMenuController = menu; s.myPlayerMenuClassWeapon = weapon; s.uIButtonTween = gun.Add<UIButtonTween>(); });
		}
		for (int i = 0; i < 7; i++)
		{
			int n = i;
			var melee = Button("Sopa" + i);
			var meleeState = Localized(melee);
			var sopa = menu.myPlayerMenuClassSopa[i] = melee.Add<MyPlayerMenuClassSopa>(w =>
			{
				// Price 1500 × n: Bat costs 0, Chainsaw 9000; melee items are drawn tilted 45 on
				// z.
				w.sopaPrice = 1500 * n;
				w.sopaTexture = new Texture2D("melee" + n);
				w.scaleFactor = new Vector3(240, 60, 1);
				w.rotateFactorZ = 45;
				w.uILabelCurrentLabelName = Label("Sopa" + n + "Name", MeleeNames[n], melee);
				w.upgradeButtonLocalization = meleeState;
				w.lockedPanel = Obj("Sopa" + n + "Lock", melee).transform;
			});
			melee.Add<MyPlayerSopaSet>(s => { s.currentSopa = n; s.myMenuController = menu; s.myPlayerMenuClassSopa = sopa; s.uIButtonTween = melee.Add<UIButtonTween>(); });
		}
		menu.currentPlayerWeaponName = Label("WeaponName");
		menu.currentPlayerWeaponPrice = Label("WeaponPrice");
		menu.uiSpriteMenuSilahBackground = Obj("WeaponPicture").Add<UISlicedSprite>();
		menu.currentPlayerWeaponDamage = Label("WeaponDamage");
		menu.currentPlayerWeaponDamagePrice = Label("WeaponDamagePrice");
		// Bar slots 3 and 4 were left empty by the loop above and are filled here.
		menu.progressBars[3] = Obj("WeaponDamageBar").Add<UISlider>();
		menu.currenWeaponBulletPushLabelLoc = Localized(Obj("WeaponCapacityTitle"));
		menu.currentPlayerWeaponBulletCapacity = Label("WeaponCapacity");
		menu.currentPlayerWeaponBulletCapacityPrice = Label("WeaponCapacityPrice");
		menu.progressBars[4] = Obj("WeaponCapacityBar").Add<UISlider>();
		menu.upgradeButtonWeapon = new UIButton[2];
		menu.upgradeButtonWeaponLocalization = new UILocalize[2];
		// Weapon upgrade IDs 1 and 2, one for each button.
		for (int i = 0; i < 2; i++)
		{
			int id = i + 1;
			var button = Button("UpgradeWeapon" + id);
			menu.upgradeButtonWeaponLocalization[i] = Localized(button);
			menu.upgradeButtonWeapon[i] = button.Add<UIButton>();
			button.Add<MyPlayerUpgradeWeapon>(u => { u.myMenuController = menu; u.upgradeID = id; });
		}
		menu.uILabelTotalGoldsWeaponsTarafi = Label("WeaponGold");
		var buyWeapon = Button("BuyWeapon");
		buyWeapon.Add<MyBuyButtonWeapon>(b => b.myMenuController = menu);
		menu.uIButtonTweenBuyWeapon = buyWeapon.Add<UIButtonTween>();
		menu.uIButtonCallOtherPanelWeapon = Tappable("GetGoldWeapon");
		menu.uILabelStoreTarafi = Label("StoreGold");
		menu.uILocalizePaymentlbl = Localized(Obj("PayMessage"));

		// Scores, options, statistics, missions and the tip.
		menu.uILabelHighScore = Label("HighScore");
		menu.uILabelMaxDistance = Label("Distance");
		menu.audioSourceMusic = Sound("MenuMusic");
		menu.audioSourceMenuSound = Sound("MenuSound");
		menu.sndGoldCollect = Sound("GoldSound");
		foreach (var option in new[] { "Music", "Sound" })
		{
			var box = Button(option).Add<UICheckbox>();
			// The method name is Set plus the option, SetMusic or SetSound; the box is then kept
			// in the matching field.
			box.gameObject.Add<MyOnActiveMenu>(a => { a.myMenuController = menu; a.funcName = "Set" + option; });
			if (option == "Music") menu.uICheckboxMusic = box;
			else menu.uICheckboxSound = box;
		}
		// The reset notice starts disabled.
		menu.uILabelGameReset = Label("GameResetNotice", "The game is reset");
		menu.uILabelGameReset.enabled = false;
		// Six statistic labels, in this order in uILabelStatistic.
		string[] statistics = { "Games", "Kills", "BestDistance", "Cars", "Buses", "Trucks" };
		menu.uILabelStatistic = new UILabel[6];
		for (int i = 0; i < 6; i++) menu.uILabelStatistic[i] = Label("Stat" + statistics[i]);
		menu.myMissClass = new MyMissionClass[3];
		menu.myMissCheckBox = new UICheckbox[3];
		menu.myMissLabelLocalization = new UILocalize[3];
		menu.myMissGoldLabel = new UILabel[3];
		for (int i = 0; i < 3; i++)
		{
			int n = i;
			var mission = Obj("Mission" + i);
			menu.myMissLabelLocalization[i] = Localized(mission);
			// Mission gold is 500 × (n + 1): 500, 1000 and 1500.
			menu.myMissClass[i] = mission.Add<MyMissionClass>(m => { m.misID = n; m.goldEarn = 500 * (n + 1); });
			menu.myMissCheckBox[i] = Obj("Mission" + i + "Done").Add<UICheckbox>();
			menu.myMissGoldLabel[i] = Label("Mission" + i + "Gold");
		}
		menu.UILocalizeTips = Localized(Obj("Tip"));

		// Rating prompt, play, named-method buttons and ads.
		menu.uIButtonRate = Tappable("Rate");
		menu.uIButtonRateBack = Tappable("RateBack");
		menu.uIButtonPlayNext = Tappable("PlayNext");
		menu.uIButtonlevel = Tappable("Level");
		// Pressing Level calls MyloadLevel on the menu; Tutorial below calls MyloadLevelTut.
		menu.uIButtonlevel.gameObject.Add<UIButtonMessage>(m => { m.target = menu.gameObject; m.functionName = "MyloadLevel"; });
		menu.uIButtonTutorial = Tappable("Tutorial");
		menu.uIButtonTutorial.gameObject.Add<UIButtonMessage>(m => { m.target = menu.gameObject; m.functionName = "MyloadLevelTut"; });
		// Each button is named after the menu method it calls through MyCallFunction; the next
		// group uses MyCallFunctionOnClick.
		foreach (var f in new[] { "ResetGame", "BackOptionsResetLabel", "setStatistics", "CheckPanels", "loadPlayerPrefData", "CheckPlayTutorLevel", "playGame" })
			Button(f).Add<MyCallFunction>(c => { c.myMenuController = menu; c.funcionName = f; });
		foreach (var f in new[] { "MoreGames", "MelderexLink", "FacebookLink", "ClearPayLabel", "resetSopaWeponNames" })
			Button(f).Add<MyCallFunctionOnClick>(c => { c.myMenuController = menu; c.funcionName = f; });
		for (int i = 0; i < 7; i++)
		{
			// i 0-2 give RateOrNot1 to RateOrNot3 with val 1-3; i 3-6 give SetCharacterSound0 to
			// SetCharacterSound3 with val 0-3, one for each character.
			string f = i < 3 ? "RateOrNot" : "SetCharacterSound";
			int val = i < 3 ? i + 1 : i - 3;
			Button(f + val).Add<MyCallFunctionWithVal>(c => { c.myMenuController = menu; c.funcionName = f; c.val = val; });
		}
		// These use menu.admob, set near the start, so they must come after it.
		foreach (var f in new[] { "AdShow", "AdHide" })
			Button(f).Add<MyCallFunctionAdmob>(c => { c.admob = menu.admob; c.funcionName = f; });
	}
}
