/*
 * Runs the game's main menu: it keeps all saved progress in PlayerPrefs (gold, per-item upgrade
 * levels, values, next prices, lock flags, statistics, settings), seeds default values on first
 * launch, and mirrors the selected character, weapon or sopa into NGUI labels, sliders and
 * buttons. Start reads the device type, runs initGame and SetMissions, picks a random tip and
 * sends AdShow to the ad manager. Buy and upgrade handlers compare the in-memory totalGolds with
 * the selected item's price, charge through BuySometing, persist the new values, then redraw
 * through the setLoadMenuItem methods and the CheckUpgradeButton methods. The selected indices,
 * isWeapon and soundOn are shared state that decides what each handler acts on. Moving between
 * panels is done by sending "OnClick" to NGUI tween buttons instead of moving panels directly.
 */
using UnityEngine;
using System;

public class MyMenuController : MonoBehaviour {

    /// <summary>
    /// Receives the "AdShow" message at the end of Start; DontRequireReceiver means nothing fails
    /// if no component handles it.
    /// </summary>
    public AdvertisementManager admob;
	
    /// <summary>
    /// Read once from PlayerPrefs in Start and used only by MyloadLevel and MyloadLevelTut to
    /// choose a scene; ResetGame saves it before DeleteAll and writes it back.
    /// </summary>
    private int deviceType; //0 android,1 iphone 4,2 iphone5,3 iPad

    public GameObject gameObjectLabel;
    /// <summary>
    /// setStatistics fills these in order: games played, total kills, max distance, cars, buses,
    /// trucks, writing indices 0 through 5.
    /// </summary>
    public UILabel[] uILabelStatistic=new UILabel[5];
    /// <summary>
    /// One entry per playable character, indexed by currentSelectedUserInd, which is also the
    /// numeric suffix of every "user..." PlayerPrefs key (userHealth0, userSpeedPrice2 and so on).
    /// </summary>
    public MyPlayerMenuClass[] myPlayerMenuClass=new MyPlayerMenuClass[4];
    /// <summary>
    /// Indexed by currentSelectedWeaponInd, which is the suffix of the "userWeapon..." keys;
    /// initGame and resetSopaWeponNames address indices up to 6.
    /// </summary>
    public MyPlayerMenuClassWeapon[] myPlayerMenuClassWeapon=new MyPlayerMenuClassWeapon[6];
    /// <summary>
    /// Indexed by currentSelectedSopaInd, which is the suffix of the "userSopa..." keys; initGame
    /// addresses indices up to 6.
    /// </summary>
    public MyPlayerMenuClassSopa[] myPlayerMenuClassSopa = new MyPlayerMenuClassSopa[6];
    /// <summary>
    /// SetCharacterSound plays the entry whose index matches the character id and stops the others.
    /// </summary>
    public AudioSource[] characterSounds=new AudioSource[4];
    /// <summary>
    /// Character models in the menu; setLoadMenuItemPlayer enables the renderer of the selected
    /// index only and hides the rest.
    /// </summary>
    public GameObject[] allPlayers=new GameObject[4];
    /// <summary>
    /// Enabled by ResetGame to confirm the reset, disabled again by BackOptionsResetLabel.
    /// </summary>
    public UILabel uILabelGameReset;
 
    /// <summary>
    /// Set true by ResetGame so that initGame's first-launch branch reseeds data without moving the
    /// panels to the language screen; nothing in this class sets it back to false.
    /// </summary>
    private bool gameResetDilSec = false;

    /// <summary>
    /// Indices 0 to 2 show the selected character's health, speed and extra damage levels; indices
    /// 3 and 4 show the weapon or sopa damage and capacity or push levels.
    /// </summary>
    public UISlider[] progressBars=new UISlider[3];
    /// <summary>
    /// Index 0 upgrades health, 1 speed and 2 extra damage, matching the ids passed to
    /// UpgradePlayerBtn; CheckUpgradeButton enables or disables each.
    /// </summary>
    public UIButton[] upgradeButton=new UIButton[3];
    /// <summary>
    /// Index 0 upgrades damage and index 1 bullet capacity or push force, depending on isWeapon;
    /// CheckUpgradeButtonWeapon sets their state.
    /// </summary>
    public UIButton[] upgradeButtonWeapon = new UIButton[2];
    /// <summary>
    /// Paired by index with upgradeButton; the key is switched between "Full", "Locked" and
    /// "Upgrade".
    /// </summary>
    public UILocalize[] upgradeButtonLocalization = new UILocalize[3];
    /// <summary>
    /// Paired by index with upgradeButtonWeapon; same three keys as the player buttons.
    /// </summary>
    public UILocalize[] upgradeButtonWeaponLocalization = new UILocalize[2];
    /// <summary>
    /// Start gives it one of the keys "Tip1" to "Tip6" at random.
    /// </summary>
    public UILocalize UILocalizeTips;
    /// <summary>
    /// Inverted: initGame and SetMusic leave it unchecked when music is on and check it when music
    /// is off.
    /// </summary>
    public UICheckbox uICheckboxMusic;
    /// <summary>
    /// Inverted like the music checkbox: unchecked means sound effects are on.
    /// </summary>
    public UICheckbox uICheckboxSound;
    /// <summary>
    /// The mission slot arrays are parallel: entry i of myMissClass drives checkbox i, label i and
    /// gold label i in SetMissions.
    /// </summary>
    public MyMissionClass[] myMissClass = new MyMissionClass[2];
    public UICheckbox[] myMissCheckBox = new UICheckbox[2];
    public UILocalize[] myMissLabelLocalization = new UILocalize[2];
    public UILabel[] myMissGoldLabel = new UILabel[2];
    public AudioSource audioSourceMusic;

    public UILocalize uILocalizePaymentlbl;

    /// <summary>
    /// Leaves the payment label enabled with an empty key. The first enable makes the following
    /// disable a real state change even if the label started disabled, and the key is changed while
    /// the component is off, the same disable, set key, enable order used for every UILocalize in
    /// this class.
    /// </summary>
    private void ClearPayLabel() {
        uILocalizePaymentlbl.enabled = true;
        uILocalizePaymentlbl.enabled = false;
        uILocalizePaymentlbl.key = string.Empty;

        uILocalizePaymentlbl.enabled = true;
    }
	
    //player sellect
    public UILabel currentPlayerName;
    public UILabel currentPlayerHealth;
    public UILabel currentPlayerHealthPrice;
    public UILabel currentPlayerSpeed;
    public UILabel currentPlayerSpeedPrice;
    public UILabel currentPlayerExtraDamage;
    public UILabel currentPlayerExtraDamagePrice;
    public UILabel uILabelTotalGolds;
    public UILabel uILabelTotalGoldsWeaponsTarafi;
    public UILabel uILabelStoreTarafi;
    /// <summary>
    /// In-memory copy of "myTotalGolds" used for every affordability check; BuySometing reloads it
    /// from PlayerPrefs before subtracting, so the stored value is the one that counts.
    /// </summary>
    public int totalGolds;
    /// <summary>
    /// Gold icons beside the three player upgrade prices; setLoadMenuItemPlayer hides each one once
    /// that stat reaches level 6 and its price label is cleared.
    /// </summary>
    public UILabel[] uILabelGoldActive = new UILabel[3];
    //weapon sellect
    public UILabel currentPlayerWeaponName;
    public UILabel currentPlayerWeaponDamage;
    public UILabel currentPlayerWeaponPrice;
    public UILabel currentPlayerWeaponDamagePrice;
    public UILabel currentPlayerWeaponBulletCapacity;
    public UILabel currentPlayerWeaponBulletCapacityPrice;
    public UISlicedSprite uiSpriteMenuSilahBackground;
    /// <summary>
    /// Its key is set to "Capacity" by setLoadMenuItemWeapon and to "Force" by setLoadMenuItemSopa.
    /// </summary>
    public UILocalize currenWeaponBulletPushLabelLoc; //sopa icin de kullanildi

    public int currentSelectedWeaponInd;
    public int currentSelectedSopaInd;

    /// <summary>
    /// Played after each successful purchase or upgrade, but only while soundOn is true.
    /// </summary>
    public AudioSource sndGoldCollect;

    /// <summary>
    /// playDirection is set to Reverse after a successful character purchase and to Forward when
    /// the player cannot afford it, before the other panel is opened.
    /// </summary>
    public UIButtonTween uIButtonTweenBuy;
    public UIButtonTween uIButtonTweenBuyWeapon;
    public UIButton uIButtonRate;
    public UIButton uIButtonRateBack;
    public UIButton uIButtonPlayNext;
    /// <summary>
    /// The same gold total appears on three panels, so every change to totalGolds is followed by
    /// this call to keep them matching.
    /// </summary>
    private void setTotalGoldLabels() {
        uILabelTotalGolds.text = totalGolds.ToString();
        uILabelTotalGoldsWeaponsTarafi.text = totalGolds.ToString();
        uILabelStoreTarafi.text = totalGolds.ToString();

    }

    /// <summary>
    /// Sends "setAll" to every sopa entry, redraws the weapon panel (which also sets isWeapon to
    /// true), then sends "setAll" to weapon index 6 as well.
    /// </summary>
    private void resetSopaWeponNames() {
        for (int i = 0; i < myPlayerMenuClassSopa.Length; i++) {
            myPlayerMenuClassSopa[i].SendMessage("setAll", SendMessageOptions.DontRequireReceiver);
        }
        setLoadMenuItemWeapon();
        myPlayerMenuClassWeapon[6].SendMessage("setAll", SendMessageOptions.DontRequireReceiver);
    }

    private void GameCenterBas() {
    }

    /// <summary>
    /// Also persisted as "currentUser" by loadPlayerPrefData.
    /// </summary>
    public int currentSelectedUserInd; //0 default character
	
    //weapon
    public UIButton uIButtonCallOtherPanel;
    /// <summary>
    /// Clicked through SendMessage when a weapon or sopa purchase or upgrade cannot be paid for.
    /// </summary>
    public UIButton uIButtonCallOtherPanelWeapon;
	
    /// <summary>
    /// Disabled while the selected character cannot be bought; checkBuyButton and
    /// setSelectedPlayerLockedOrNot set it.
    /// </summary>
    public UIButton uIButtonPlayerSelectNext;

    /// <summary>
    /// While soundOn is false the loop changes nothing; otherwise only the clip at index id plays
    /// and every other character clip is stopped.
    /// </summary>
    private void SetCharacterSound(int id) {
        for (int i = 0; i < characterSounds.Length; i++) {
            if (soundOn) {
                if (i == id) {
                    characterSounds[i].Play();
                } else {
                    characterSounds[i].Stop();
                }
            }
        }
    }

    /// <summary>
    /// Charges against the stored total, not the cached one: reads "myTotalGolds", subtracts, saves
    /// and redraws the labels. There is no lower bound here, so callers check affordability first;
    /// a negative price adds gold, e.g. 3000 stored and price -1000 gives 4000.
    /// </summary>
    private void BuySometing(int price) {
        totalGolds = PlayerPrefs.GetInt("myTotalGolds");
        totalGolds -= price;
        PlayerPrefs.SetInt("myTotalGolds", totalGolds);
        setTotalGoldLabels();
    }

    /// <summary>
    /// Buys the selected character if its PlayerPrice is at most totalGolds: it unlocks the entry,
    /// persists the unlock, reverses the buy tween, enables the next button, charges the price and
    /// refreshes the upgrade buttons. Otherwise it opens the other panel, disables the next button
    /// and plays the menu sound.
    /// </summary>
    private void checkBuyButton() {
        if (myPlayerMenuClass[currentSelectedUserInd].PlayerPrice <= totalGolds) {
            myPlayerMenuClass[currentSelectedUserInd].SendMessage("setLocked", SendMessageOptions.DontRequireReceiver);
            // A lock value of 0 means unlocked; initGame reads these flags back on every start.
            PlayerPrefs.SetInt("userIsLocked" + currentSelectedUserInd, 0);
            uIButtonTweenBuy.playDirection = AnimationOrTween.Direction.Reverse;
            uIButtonPlayerSelectNext.isEnabled = true;
            if (soundOn) {
                sndGoldCollect.Play();
            }
            BuySometing(myPlayerMenuClass[currentSelectedUserInd].PlayerPrice);
            CheckUpgradeButton();
        } else {
            uIButtonTweenBuy.playDirection = AnimationOrTween.Direction.Forward;
            uIButtonCallOtherPanel.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            uIButtonPlayerSelectNext.isEnabled = false;
            MySoundPlay();
        }
    }

    /// <summary>
    /// True after setLoadMenuItemWeapon runs and false after setLoadMenuItemSopa runs;
    /// checkBuyButtonWeapon, UpgradePlayerWeaponSopaBtn and CheckUpgradeButtonWeapon act on
    /// whichever list was shown last.
    /// </summary>
    bool isWeapon;
    /// <summary>
    /// Buys the shown weapon or sopa, chosen by isWeapon, with the same affordable and unaffordable
    /// branches as checkBuyButton, except that the player next button is not touched.
    /// </summary>
    private void checkBuyButtonWeapon() {
        if (isWeapon) {
            if (myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponPrice <= totalGolds) {
                myPlayerMenuClassWeapon[currentSelectedWeaponInd].SendMessage("setLocked", SendMessageOptions.DontRequireReceiver);
                PlayerPrefs.SetInt("userWeaponIsLocked" + currentSelectedWeaponInd, 0);
                // BuySometing below reloads totalGolds from PlayerPrefs before subtracting, so
                // this in-memory subtraction is overwritten and the stored total is charged the
                // price once.
                totalGolds -= myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponPrice;
                //tweeti aktif et
                uIButtonTweenBuyWeapon.playDirection = AnimationOrTween.Direction.Reverse;
                if (soundOn) {
                    sndGoldCollect.Play();
                }
                BuySometing(myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponPrice);
                CheckUpgradeButtonWeapon();
            } else {
                MySoundPlay();
                uIButtonTweenBuyWeapon.playDirection = AnimationOrTween.Direction.Forward;
                uIButtonCallOtherPanelWeapon.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            }
        } else {
            if (myPlayerMenuClassSopa[currentSelectedSopaInd].sopaPrice <= totalGolds) {
                myPlayerMenuClassSopa[currentSelectedSopaInd].SendMessage("setLocked", SendMessageOptions.DontRequireReceiver);
                PlayerPrefs.SetInt("userSopaIsLocked" + currentSelectedSopaInd, 0);
                // As in the weapon branch, BuySometing replaces this in-memory value with the
                // stored total minus the price.
                totalGolds -= myPlayerMenuClassSopa[currentSelectedSopaInd].sopaPrice;
                //tweeti aktif et
                uIButtonTweenBuyWeapon.playDirection = AnimationOrTween.Direction.Reverse;
                if (soundOn) {
                    sndGoldCollect.Play();
                }
                BuySometing(myPlayerMenuClassSopa[currentSelectedSopaInd].sopaPrice);
                CheckUpgradeButtonWeapon();
            } else {
                MySoundPlay();
                uIButtonTweenBuyWeapon.playDirection = AnimationOrTween.Direction.Forward;
                uIButtonCallOtherPanelWeapon.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    //game statistics
    public UILabel uILabelMaxDistance;
    public UILabel uILabelHighScore;
    int missActiveCount;

    /// <summary>
    /// Handles the rating dialog choice: 1 closes it, continues and opens the store page; 2 closes
    /// it and continues; 3 closes it and continues. Choices 1 and 2 store -100, which CheckPanels
    /// treats as never prompt again, while 3 resets the counter to 1.
    /// </summary>
    private void RateOrNot(int val) {
        if (val == 1) {
            uIButtonRateBack.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            uIButtonPlayNext.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            PlayerPrefs.SetInt("zomRateCount", -100);
            RateItunes();
        } else if (val == 2) {
            uIButtonRateBack.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            uIButtonPlayNext.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            PlayerPrefs.SetInt("zomRateCount", -100);
        } else if (val == 3) {
            uIButtonRateBack.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            uIButtonPlayNext.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            // Restarting the counter at 1 means the rating panel returns after two more calls to
            // CheckPanels: 1 becomes 2, 2 becomes 3, and 3 is divisible by 3, so the panel opens.
            PlayerPrefs.SetInt("zomRateCount", 1);
        }

    }

    /// <summary>
    /// Copies the stored counters into the statistics labels; it reads PlayerPrefs directly, so it
    /// shows fresh values after ResetGame.
    /// </summary>
    private void setStatistics() {
        uILabelStatistic[0].text = PlayerPrefs.GetInt("gamePlayed").ToString();
        uILabelStatistic[1].text = PlayerPrefs.GetInt("totalKills").ToString();
        // Distance is a float shown with two decimals, e.g. 123.456 becomes "123.46".
        uILabelStatistic[2].text = PlayerPrefs.GetFloat("maxDistance").ToString("f2");
        uILabelStatistic[3].text = PlayerPrefs.GetInt("carDesCnt").ToString();
        uILabelStatistic[4].text = PlayerPrefs.GetInt("busDesCnt").ToString();
        uILabelStatistic[5].text = PlayerPrefs.GetInt("truckDesCnt").ToString();
    }

    private void MoreGames() {
        Application.OpenURL("market://search?q=pub:EXAMPLE+STUDIO");
    }

    /// <summary>
    /// Opens the game's store page through Application.OpenURL; RateOrNot calls it for choice 1.
    /// </summary>
    private void RateItunes() {
        Application.OpenURL("market://details?id=com.examplestudio.zombiegame");
    }


    /// <summary>
    /// Decides whether the rating panel or the next panel opens. With the counter at -100 it always
    /// continues. Otherwise a counter divisible by 3 opens the rating panel and leaves the counter
    /// unchanged, so it keeps opening until RateOrNot stores a new value; any other count continues
    /// and adds one. The count is seeded as 1.
    /// </summary>
    private void CheckPanels() {
        int rateCount = PlayerPrefs.GetInt("zomRateCount");
        if (rateCount == -100) {
            uIButtonPlayNext.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        } else {
            if (rateCount % 3 == 0) {
                uIButtonRate.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            } else {
                uIButtonPlayNext.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                rateCount++;
                PlayerPrefs.SetInt("zomRateCount", rateCount);
            }
        }
    }

    /// <summary>
    /// Persists only the selected character index as "currentUser".
    /// </summary>
    private void loadPlayerPrefData() {
        PlayerPrefs.SetInt("currentUser", currentSelectedUserInd);
       
    }

    /// <summary>
    /// Maps device types 3, 2 and 1 to their gameplay scenes; any other stored value, including 0,
    /// matches no branch and no scene is loaded.
    /// </summary>
    private void MyloadLevel() {
        if (deviceType == 3) {
            Application.LoadLevel("level"); 
            return;
        }
        if (deviceType == 2) {
            Application.LoadLevel("leveliPhone5"); 
            return;
        }
        if (deviceType == 1) {
            Application.LoadLevel("leveliPhone4"); 
            return;
        }
    }

    /// <summary>
    /// Tutorial counterpart of MyloadLevel with the same device type mapping and the same behaviour
    /// for unmatched values.
    /// </summary>
    private void MyloadLevelTut() {
        if (deviceType == 3) {
            Application.LoadLevel("levelTut");
            return;
        }
        if (deviceType == 2) {
            Application.LoadLevel("leveliPhone5Tut");
            return;
        }
        if (deviceType == 1) {
            Application.LoadLevel("leveliPhone4Tut");
            return;
        }
    }

    /// <summary>
    /// A stored "tut" of 0, the first-launch value, clicks the tutorial button; any other value
    /// clicks the level button.
    /// </summary>
    private void CheckPlayTutorLevel() {
        int tutorial = PlayerPrefs.GetInt("tut");
        if (tutorial == 0) {
            uIButtonTutorial.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }
        else {
            uIButtonlevel.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Upgrades the shown weapon or sopa: ids 1 raises damage and ids 2 raises capacity or push.
    /// Affordability is checked against the cached price field, but the amount charged is read from
    /// PlayerPrefs. Each upgrade adds one to the stored level counter, which starts at 1; after
    /// five upgrades it passes 5, and the button then shows "Full".
    /// </summary>
    private void UpgradePlayerWeaponSopaBtn(int ids) {
        int intPrice = 0;
        int intVal = 0;
        if (isWeapon) {
            // Weapon damage step: +25 damage and +1500 on the next price. For weapon 0 from the
            // defaults: 40 damage at price 1000 becomes 65, 1000 gold is charged, the next price
            // is 2500 and the level goes from 1 to 2.
            if (ids == 1 && myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponDamagePrice <= totalGolds) {
                intPrice = PlayerPrefs.GetInt("userWeaponDamagePrice" + currentSelectedWeaponInd);
                intVal = myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponDamage;
                intVal += 25;
                myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponDamage = intVal;
                BuySometing(intPrice);
                intPrice += 1500;
                PlayerPrefs.SetInt("userWeaponInd" + currentSelectedWeaponInd, PlayerPrefs.GetInt("userWeaponInd" + currentSelectedWeaponInd) + 1);
                PlayerPrefs.SetInt("userWeaponDamage" + currentSelectedWeaponInd, intVal);
                PlayerPrefs.SetInt("userWeaponDamagePrice" + currentSelectedWeaponInd, intPrice);
                myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponDamagePrice = intPrice;
                // Redrawing here also refreshes the sliders and runs CheckUpgradeButtonWeapon,
                // which is how the button turns to "Full" after the last upgrade.
                setLoadMenuItemWeapon();
                if (soundOn) {
                    sndGoldCollect.Play();
                }
            } else if (ids == 2 && myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponBulletCapacityPrice <= totalGolds) {
                intPrice = PlayerPrefs.GetInt("userWeaponBulletCapacityPrice" + currentSelectedWeaponInd);
                intVal = myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponBulletCapacity;
                intVal += 15;
                myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponBulletCapacity = intVal;
                BuySometing(intPrice);
                intPrice += 2000;
                PlayerPrefs.SetInt("userWeaponBulletCapacityInd" + currentSelectedWeaponInd, PlayerPrefs.GetInt("userWeaponBulletCapacityInd" + currentSelectedWeaponInd) + 1);
                PlayerPrefs.SetInt("userWeaponBulletCapacity" + currentSelectedWeaponInd, intVal);
                PlayerPrefs.SetInt("userWeaponBulletCapacityPrice" + currentSelectedWeaponInd, intPrice);
                myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponBulletCapacityPrice = intPrice;
                setLoadMenuItemWeapon();
                if (soundOn) {
                    sndGoldCollect.Play();
                }
            } else {
                uIButtonTweenBuyWeapon.playDirection = AnimationOrTween.Direction.Forward;
                uIButtonCallOtherPanelWeapon.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                MySoundPlay();
            }
        } else {
            // Sopa damage step: +15 damage and +2000 on the next price, e.g. sopa 0 goes from 35
            // at 1000 to 50 with a next price of 3000.
            if (ids == 1 && myPlayerMenuClassSopa[currentSelectedSopaInd].sopaDamagePrice <= totalGolds) {
                intPrice = PlayerPrefs.GetInt("userSopaDamagePrice" + currentSelectedSopaInd);
                intVal = myPlayerMenuClassSopa[currentSelectedSopaInd].sopaDamage;
                intVal += 15;
                myPlayerMenuClassSopa[currentSelectedSopaInd].sopaDamage = intVal;
                BuySometing(intPrice);
                intPrice += 2000;
                PlayerPrefs.SetInt("userSopaInd" + currentSelectedSopaInd, PlayerPrefs.GetInt("userSopaInd" + currentSelectedSopaInd) + 1);
                PlayerPrefs.SetInt("userSopaDamage" + currentSelectedSopaInd, intVal);
                PlayerPrefs.SetInt("userSopaDamagePrice" + currentSelectedSopaInd, intPrice);
                myPlayerMenuClassSopa[currentSelectedSopaInd].sopaDamagePrice = intPrice;
                setLoadMenuItemSopa();
                if (soundOn) {
                    sndGoldCollect.Play();
                }
            } else if (ids == 2 && myPlayerMenuClassSopa[currentSelectedSopaInd].sopaPushForcePrice <= totalGolds) {
                intPrice = PlayerPrefs.GetInt("userSopaPushPrice" + currentSelectedSopaInd);
                intVal = myPlayerMenuClassSopa[currentSelectedSopaInd].sopaPushForce;
                intVal += 2;
                myPlayerMenuClassSopa[currentSelectedSopaInd].sopaPushForce = intVal;
                BuySometing(intPrice);
                intPrice += 2000;
                PlayerPrefs.SetInt("userSopaPusInd" + currentSelectedSopaInd, PlayerPrefs.GetInt("userSopaPusInd" + currentSelectedSopaInd) + 1);
                PlayerPrefs.SetInt("userSopaPush" + currentSelectedSopaInd, intVal);
                PlayerPrefs.SetInt("userSopaPushPrice" + currentSelectedSopaInd, intPrice);
                myPlayerMenuClassSopa[currentSelectedSopaInd].sopaPushForcePrice = intPrice;
                setLoadMenuItemSopa();
                if (soundOn) {
                    sndGoldCollect.Play();
                }
            } else {
                uIButtonTweenBuyWeapon.playDirection = AnimationOrTween.Direction.Forward;
                uIButtonCallOtherPanelWeapon.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                MySoundPlay();

            }
        }
    }
    /// <summary>
    /// Upgrades one stat of the selected character: ids 1 health, 2 speed, 3 extra damage. The
    /// cached price field decides affordability, the PlayerPrefs price is charged, and the value,
    /// the next price and the level counter are saved before the panel is redrawn.
    /// </summary>
    private void UpgradePlayerBtn(int ids) {
        int intPrice = 0;
        int intVal = 0;
        float floatVal = 0.0f;
        if (ids == 1 && myPlayerMenuClass[currentSelectedUserInd].playerHealthPrice <= totalGolds) {
            intPrice = PlayerPrefs.GetInt("userHealthPrice" + currentSelectedUserInd);
            // Health growth depends on the character: +20/+2000 for index 0, +25/+2300 for 1,
            // +30/+2500 for 2 and +35/+2800 for 3. For index 0 from the defaults: health 100 at
            // price 1000 becomes 120 and the next price becomes 3000.
            switch (currentSelectedUserInd) {
                case 0:
                    intVal = myPlayerMenuClass[currentSelectedUserInd].playerHealth;
                    intVal += 20;
                    myPlayerMenuClass[currentSelectedUserInd].playerHealth = intVal;
                    BuySometing(intPrice);
                    intPrice += 2000;
                    break;
                case 1:
                    intVal = myPlayerMenuClass[currentSelectedUserInd].playerHealth;
                    intVal += 25;
                    myPlayerMenuClass[currentSelectedUserInd].playerHealth = intVal;
                    BuySometing(intPrice);
                    intPrice += 2300;
                    break;
                case 2:
                    intVal = myPlayerMenuClass[currentSelectedUserInd].playerHealth;
                    intVal += 30;
                    myPlayerMenuClass[currentSelectedUserInd].playerHealth = intVal;
                    BuySometing(intPrice);
                    intPrice += 2500;
                    break;
                case 3:
                    intVal = myPlayerMenuClass[currentSelectedUserInd].playerHealth;
                    intVal += 35;
                    myPlayerMenuClass[currentSelectedUserInd].playerHealth = intVal;
                    BuySometing(intPrice);
                    intPrice += 2800;
                    break;
                default:
                    break;
            }
            PlayerPrefs.SetInt("userHealthInd" + currentSelectedUserInd, PlayerPrefs.GetInt("userHealthInd" + currentSelectedUserInd) + 1);
            PlayerPrefs.SetInt("userHealth" + currentSelectedUserInd, intVal);
            PlayerPrefs.SetInt("userHealthPrice" + currentSelectedUserInd, intPrice);
            myPlayerMenuClass[currentSelectedUserInd].playerHealthPrice = intPrice;
            setLoadMenuItemPlayer();
            if (soundOn) {
                sndGoldCollect.Play();
            }
            // Two CrossFades in a row: the second one, to "walk", fades the first out, so the
            // model returns to its walk loop.
            allPlayers[currentSelectedUserInd].animation.CrossFade("oley");
            allPlayers[currentSelectedUserInd].animation.CrossFade("walk");
        } else if (ids == 2 && myPlayerMenuClass[currentSelectedUserInd].playerSpeedPrice <= totalGolds) {
            intPrice = PlayerPrefs.GetInt("userSpeedPrice" + currentSelectedUserInd);
            floatVal = myPlayerMenuClass[currentSelectedUserInd].playerSpeed;
            floatVal += 0.5f;
            myPlayerMenuClass[currentSelectedUserInd].playerSpeed = floatVal;
            BuySometing(intPrice);
            intPrice += 1000;
            PlayerPrefs.SetInt("userSpeedInd" + currentSelectedUserInd, PlayerPrefs.GetInt("userSpeedInd" + currentSelectedUserInd) + 1);
            PlayerPrefs.SetFloat("userSpeed" + currentSelectedUserInd, floatVal);
            PlayerPrefs.SetInt("userSpeedPrice" + currentSelectedUserInd, intPrice);
            myPlayerMenuClass[currentSelectedUserInd].playerSpeedPrice = intPrice;
            setLoadMenuItemPlayer();
            if (soundOn) {
                sndGoldCollect.Play();
            }
            allPlayers[currentSelectedUserInd].animation.CrossFade("oley");
            allPlayers[currentSelectedUserInd].animation.CrossFade("walk");
        } else if (ids == 3 && myPlayerMenuClass[currentSelectedUserInd].playerExtraDamagePrice <= totalGolds) {
            intPrice = PlayerPrefs.GetInt("userExDmgPrice" + currentSelectedUserInd);
            intVal = myPlayerMenuClass[currentSelectedUserInd].playerExtraDamage;
            intVal += 30;
            myPlayerMenuClass[currentSelectedUserInd].playerExtraDamage = intVal;
            BuySometing(intPrice);
            intPrice += 1000;
            PlayerPrefs.SetInt("userExDmgInd" + currentSelectedUserInd, PlayerPrefs.GetInt("userExDmgInd" + currentSelectedUserInd) + 1);
            PlayerPrefs.SetInt("userExDmg" + currentSelectedUserInd, intVal);
            PlayerPrefs.SetInt("userExDmgPrice" + currentSelectedUserInd, intPrice);
            myPlayerMenuClass[currentSelectedUserInd].playerExtraDamagePrice = intPrice;
            setLoadMenuItemPlayer();
            if (soundOn) {
                sndGoldCollect.Play();
            }
            allPlayers[currentSelectedUserInd].animation.CrossFade("oley");
            allPlayers[currentSelectedUserInd].animation.CrossFade("walk");
        } else {
            MySoundPlay();
            uIButtonCallOtherPanel.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }


    }

    /// <summary>
    /// Wipes all progress except device type and language, reseeds the defaults through initGame
    /// and refreshes statistics and missions. The order matters: initGame runs first and still
    /// redraws from the old cached prices, so afterwards every price field is set to -1, which
    /// forces each setLoadMenuItem method to reload from PlayerPrefs; the last call shows the reset
    /// character data.
    /// </summary>
    private void ResetGame() {
        int chkDevice = PlayerPrefs.GetInt("deviceType");
        string gameLanguage = PlayerPrefs.GetString("Language");
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("deviceType", chkDevice);
        PlayerPrefs.SetString("Language", gameLanguage);
        gameResetDilSec = true;
        initGame();
        setStatistics();
        SetMissions();
        uILabelGameReset.enabled = true;
        for (int i = 0; i < myPlayerMenuClass.Length; i++) {
            setPlayerDataPlayerSelectReset(i);
        }
        for (int i = 0; i < myPlayerMenuClassSopa.Length; i++) {
            setSoapDataSelectReset(i);
        }
        for (int i = 0; i < myPlayerMenuClassWeapon.Length; i++) {
            setWeaponDataSelectReset(i);
        }
        setLoadMenuItemPlayer();
    }

    /// <summary>
    /// Hides the reset confirmation again when leaving the options panel.
    /// </summary>
    private void BackOptionsResetLabel() {
        uILabelGameReset.enabled = false;
    }

    /// <summary>
    /// Rescales the language-dependent labels only when the language has changed since the last
    /// call. lastLanguage caches the last language applied. Entries 5 and 6 are never touched, and
    /// an unlisted language leaves every scale as it is.
    /// </summary>
    private void setLabelSize() {
        string currentLanguage = PlayerPrefs.GetString("Language");
        if (lastLanguage != currentLanguage) {
            if (currentLanguage == "Spanish") {
                // The first five entries share one scale per language; entries 11 and 12 are set
                // on a much smaller scale than the others.
                for (int i = 0; i < 5; i++) {
                    lblLangSize[i].transform.localScale = new Vector3(35, 35, 35);
                }
                lblLangSize[7].transform.localScale = new Vector3(23, 23, 23);
                lblLangSize[8].transform.localScale = new Vector3(42, 42, 42);
                lblLangSize[9].transform.localScale = new Vector3(29.84756F, 29.84756F, 29.84756F);
                lblLangSize[10].transform.localScale = new Vector3(31, 31, 31);
                lblLangSize[11].transform.localScale = new Vector3(0.1119942F, 0.1119942F, 0.1119942F);
                lblLangSize[12].transform.localScale = new Vector3(0.1233229F, 0.1233229F, 0.1233229F);
            } else if (currentLanguage == "French") {
                for (int i = 0; i < 5; i++) {
                    lblLangSize[i].transform.localScale = new Vector3(39, 39, 39);
                }
                lblLangSize[7].transform.localScale = new Vector3(26, 26, 26);
                lblLangSize[8].transform.localScale = new Vector3(53, 53, 53);
                lblLangSize[9].transform.localScale = new Vector3(29.84756F, 29.84756F, 29.84756F);
                lblLangSize[10].transform.localScale = new Vector3(34.68246F, 34.68246F, 34.68246F);
                lblLangSize[11].transform.localScale = new Vector3(0.1230705F, 0.1230705F, 0.1230705F);
                lblLangSize[12].transform.localScale = new Vector3(0.1355197F, 0.1355197F, 0.1355197F);
            } else if (currentLanguage == "German") {
                for (int i = 0; i < 5; i++) {
                    lblLangSize[i].transform.localScale = new Vector3(46.26166f, 46.26166f, 46.26166f);
                }
                lblLangSize[7].transform.localScale = new Vector3(24, 24, 24);
                lblLangSize[8].transform.localScale = new Vector3(48, 48, 48);
                lblLangSize[9].transform.localScale = new Vector3(26, 26, 26);
                lblLangSize[10].transform.localScale = new Vector3(29, 29, 29);
                lblLangSize[11].transform.localScale = new Vector3(0.1230705f, 0.1230705f, 0.1230705f);
                lblLangSize[12].transform.localScale = new Vector3(0.1084158F, 0.1084158F, 0.1084158F);
            } else if (currentLanguage == "Turkish") {
                for (int i = 0; i < 5; i++) {
                    lblLangSize[i].transform.localScale = new Vector3(46.26166f, 46.26166f, 46.26166f);
                }
                lblLangSize[7].transform.localScale = new Vector3(32.9439f, 32.9439f, 32.9439f);
                lblLangSize[8].transform.localScale = new Vector3(59, 59, 59);
                lblLangSize[9].transform.localScale = new Vector3(29.84756f,29.84756f,29.84756f);
                lblLangSize[10].transform.localScale = new Vector3(31,31,31);
                lblLangSize[11].transform.localScale = new Vector3(0.1230705f, 0.1230705f, 0.1230705f);
                lblLangSize[12].transform.localScale = new Vector3(0.1355197f, 0.1355197f, 0.1355197f);
            } else if (currentLanguage == "English") {
                for (int i = 0; i < 5; i++) {
                    lblLangSize[i].transform.localScale = new Vector3(46.26166f, 46.26166f, 46.26166f);
                }
                lblLangSize[7].transform.localScale = new Vector3(32.9439f, 32.9439f, 32.9439f);
                lblLangSize[8].transform.localScale = new Vector3(67.7421f, 67.7421f, 67.7421f);
                lblLangSize[9].transform.localScale = new Vector3(29.84756F, 29.84756F, 29.84756F);
                lblLangSize[10].transform.localScale = new Vector3(34.68246F, 34.68246F, 34.68246F);
                lblLangSize[11].transform.localScale = new Vector3(0.1230705F, 0.1230705F, 0.1230705F);
                lblLangSize[12].transform.localScale = new Vector3(0.1355197F, 0.1355197F, 0.1355197F);
            }
            // lastLanguage starts as null and the stored language is a non-null string, so the
            // first call always enters the block; it is updated even for a language with no sizes.
            lastLanguage=currentLanguage;
        }
    }

    /// <summary>
    /// Brings the menu in line with PlayerPrefs. It seeds every default when the marker key is
    /// absent, then loads high score, gold and lock flags, sends "setAll" to every character,
    /// weapon and sopa entry, redraws the panels and applies the music and sound settings. It runs
    /// from Start and again from ResetGame.
    /// </summary>
    private void initGame() {
        // This call runs before totalGolds is reloaded below, so it shows the previous cached
        // value until the second call near the end.
        setTotalGoldLabels();
        setLabelSize();
        #region init_player_data
        // "userHealthInd2" acts as the first-launch marker: if it is missing, which also holds
        // after ResetGame's DeleteAll, every key below is rewritten, so saved progress survives
        // only while that key exists.
        if (!PlayerPrefs.HasKey("userHealthInd2")) {
            //first time open
            PlayerPrefs.SetInt("totalKills", 0); //total kill count
            PlayerPrefs.SetInt("gamePlayed", 0); //game played count
            PlayerPrefs.SetFloat("maxDistance", 0); //total maxDistance
            PlayerPrefs.SetInt("musicOn", 1);
            PlayerPrefs.SetInt("soundOn", 1);
            PlayerPrefs.SetInt("faceLike", 0);
            PlayerPrefs.SetFloat("currentDistance", 0f);
            PlayerPrefs.SetInt("zomLimitNum", 2);
            PlayerPrefs.SetInt("zomLimitZorlukSeviyeNum", 2);
            // The rating counter starts at 1, so CheckPanels opens the rating panel for the first
            // time on its third call.
            PlayerPrefs.SetInt("zomRateCount", 1);
            PlayerPrefs.SetInt("HighScore", 0); //hightScore
            PlayerPrefs.SetInt("currentUser", 0); //default character
            PlayerPrefs.SetInt("myTotalGolds", 0); //total golds
            PlayerPrefs.SetInt("tut", 0);
            PlayerPrefs.SetInt("carDesCnt", 0);
            PlayerPrefs.SetInt("busDesCnt", 0);
            PlayerPrefs.SetInt("truckDesCnt", 0);
            PlayerPrefs.SetInt("carHealth0", 50);
            PlayerPrefs.SetInt("carHealth1", 70);
            PlayerPrefs.SetInt("carHealth2", 110);
            PlayerPrefs.SetInt("carHealth3", 90);
            PlayerPrefs.SetInt("totalMission", 0);
            // Mission flags 1 to 40 start at 0 (not completed); SetMissions reads them by each
            // slot's misID.
            for (int i = 1; i <= 40; i++) {
                PlayerPrefs.SetInt("mission" + i, 0);
            }
            //player infos
            #region defaultNpc
            PlayerPrefs.SetInt("userHealthInd0", 1); //char 0
            PlayerPrefs.SetInt("userHealth0", 100);
            PlayerPrefs.SetInt("userHealthPrice0", 1000);
            PlayerPrefs.SetInt("userSpeedInd0", 1);
            PlayerPrefs.SetFloat("userSpeed0", 3.5f);
            PlayerPrefs.SetInt("userSpeedPrice0", 1500);
            PlayerPrefs.SetInt("userExDmgInd0", 1);
            PlayerPrefs.SetInt("userExDmg0", 80);
            PlayerPrefs.SetInt("userExDmgPrice0", 1000);
            PlayerPrefs.SetInt("userIsLocked0", 0);

            PlayerPrefs.SetInt("userHealthInd1", 1); //char 1
            PlayerPrefs.SetInt("userHealth1", 130);
            PlayerPrefs.SetInt("userHealthPrice1", 1500);
            PlayerPrefs.SetInt("userSpeedInd1", 1);
            PlayerPrefs.SetFloat("userSpeed1", 3.5f);
            PlayerPrefs.SetInt("userSpeedPrice1", 1800);
            PlayerPrefs.SetInt("userExDmgInd1", 1);
            PlayerPrefs.SetInt("userExDmg1", 100);
            PlayerPrefs.SetInt("userExDmgPrice1", 1300);
            PlayerPrefs.SetInt("userIsLocked1", 1);

            PlayerPrefs.SetInt("userHealthInd2", 1); //char 2
            PlayerPrefs.SetInt("userHealth2", 160);
            PlayerPrefs.SetInt("userHealthPrice2", 2000);
            PlayerPrefs.SetInt("userSpeedInd2", 1);
            PlayerPrefs.SetFloat("userSpeed2", 3.5f);
            PlayerPrefs.SetInt("userSpeedPrice2", 2100);
            PlayerPrefs.SetInt("userExDmgInd2", 1);
            PlayerPrefs.SetInt("userExDmg2", 120);
            PlayerPrefs.SetInt("userExDmgPrice2", 1800);
            PlayerPrefs.SetInt("userIsLocked2", 1);

            PlayerPrefs.SetInt("userHealthInd3", 1); //char 3
            PlayerPrefs.SetInt("userHealth3", 200);
            PlayerPrefs.SetInt("userHealthPrice3", 2500);
            PlayerPrefs.SetInt("userSpeedInd3", 1);
            PlayerPrefs.SetFloat("userSpeed3", 4f);
            PlayerPrefs.SetInt("userSpeedPrice3", 2400);
            PlayerPrefs.SetInt("userExDmgInd3", 1);
            PlayerPrefs.SetInt("userExDmg3", 140);
            PlayerPrefs.SetInt("userExDmgPrice3", 2100);
            PlayerPrefs.SetInt("userIsLocked3", 1);
            #endregion
            //zombi info
            #region Zombi_info
            PlayerPrefs.SetInt("zombieHealth0", 100);
            PlayerPrefs.SetFloat("zombieSpeed0", 1f);
            PlayerPrefs.SetInt("zombieGold0", 15);

            PlayerPrefs.SetInt("zombieHealth1", 140);
            PlayerPrefs.SetFloat("zombieSpeed1", 2f);
            PlayerPrefs.SetInt("zombieGold1", 20);

            PlayerPrefs.SetInt("zombieHealth2", 180);
            PlayerPrefs.SetFloat("zombieSpeed2", 1.5f);
            PlayerPrefs.SetInt("zombieGold2", 25);

            PlayerPrefs.SetInt("zombieHealth3", 220);
            PlayerPrefs.SetFloat("zombieSpeed3", 2f);
            PlayerPrefs.SetInt("zombieGold3", 30);

            PlayerPrefs.SetInt("zombieHealth4", 260);
            PlayerPrefs.SetFloat("zombieSpeed4", 0.5f);
            PlayerPrefs.SetInt("zombieGold4", 35);

            PlayerPrefs.SetInt("zombieHealth5", 300);
            PlayerPrefs.SetFloat("zombieSpeed5", 2f);
            PlayerPrefs.SetInt("zombieGold5", 35);

            PlayerPrefs.SetInt("zombieHealth6", 340);
            PlayerPrefs.SetFloat("zombieSpeed6", 1f);
            PlayerPrefs.SetInt("zombieGold6", 25);
            #endregion
            #region Default_weapon
            // Weapons follow the character layout: damage and capacity values, level counters at
            // 1, next prices and a lock flag, with only weapon 0 unlocked.
            PlayerPrefs.SetInt("userWeaponInd0", 1);
            PlayerPrefs.SetInt("userWeaponDamage0", 40);
            PlayerPrefs.SetInt("userWeaponDamagePrice0", 1000);
            PlayerPrefs.SetInt("userWeaponBulletCapacityInd0", 1);
            PlayerPrefs.SetInt("userWeaponBulletCapacity0", 90);
            PlayerPrefs.SetInt("userWeaponBulletCapacityPrice0", 1000);
            PlayerPrefs.SetInt("userWeaponIsLocked0", 0);

            PlayerPrefs.SetInt("userWeaponInd1", 1);
            PlayerPrefs.SetInt("userWeaponDamage1", 50);
            PlayerPrefs.SetInt("userWeaponDamagePrice1", 1500);
            PlayerPrefs.SetInt("userWeaponBulletCapacityInd1", 1);
            PlayerPrefs.SetInt("userWeaponBulletCapacity1", 100);
            PlayerPrefs.SetInt("userWeaponBulletCapacityPrice1", 1300);
            PlayerPrefs.SetInt("userWeaponIsLocked1", 1);

            PlayerPrefs.SetInt("userWeaponInd2", 1);
            PlayerPrefs.SetInt("userWeaponDamage2", 70);
            PlayerPrefs.SetInt("userWeaponDamagePrice2", 1800);
            PlayerPrefs.SetInt("userWeaponBulletCapacityInd2", 1);
            PlayerPrefs.SetInt("userWeaponBulletCapacity2", 110);
            PlayerPrefs.SetInt("userWeaponBulletCapacityPrice2", 1500);
            PlayerPrefs.SetInt("userWeaponIsLocked2", 1);

            PlayerPrefs.SetInt("userWeaponInd3", 1);
            PlayerPrefs.SetInt("userWeaponDamage3", 80);
            PlayerPrefs.SetInt("userWeaponDamagePrice3", 2200);
            PlayerPrefs.SetInt("userWeaponBulletCapacityInd3", 1);
            PlayerPrefs.SetInt("userWeaponBulletCapacity3", 110);
            PlayerPrefs.SetInt("userWeaponBulletCapacityPrice3", 1900);
            PlayerPrefs.SetInt("userWeaponIsLocked3", 1);

            PlayerPrefs.SetInt("userWeaponInd4", 1);
            PlayerPrefs.SetInt("userWeaponDamage4", 50);
            PlayerPrefs.SetInt("userWeaponDamagePrice4", 2600);
            PlayerPrefs.SetInt("userWeaponBulletCapacityInd4", 1);
            PlayerPrefs.SetInt("userWeaponBulletCapacity4", 120);
            PlayerPrefs.SetInt("userWeaponBulletCapacityPrice4", 2200);
            PlayerPrefs.SetInt("userWeaponIsLocked4", 1);

            PlayerPrefs.SetInt("userWeaponInd5", 1);
            PlayerPrefs.SetInt("userWeaponDamage5", 90);
            PlayerPrefs.SetInt("userWeaponDamagePrice5", 2800);
            PlayerPrefs.SetInt("userWeaponBulletCapacityInd5", 1);
            PlayerPrefs.SetInt("userWeaponBulletCapacity5", 130);
            PlayerPrefs.SetInt("userWeaponBulletCapacityPrice5", 2300);
            PlayerPrefs.SetInt("userWeaponIsLocked5", 1);

            PlayerPrefs.SetInt("userWeaponInd6", 1);
            PlayerPrefs.SetInt("userWeaponDamage6", 180);
            PlayerPrefs.SetInt("userWeaponDamagePrice6", 2000);
            PlayerPrefs.SetInt("userWeaponBulletCapacityInd6", 1);
            PlayerPrefs.SetInt("userWeaponBulletCapacity6", 30);
            PlayerPrefs.SetInt("userWeaponBulletCapacityPrice6", 2500);
            PlayerPrefs.SetInt("userWeaponIsLocked6", 1);

            // Sopa entries use the same layout with push force instead of capacity; only sopa 0
            // starts unlocked.
            PlayerPrefs.SetInt("userSopaInd0", 1);
            PlayerPrefs.SetInt("userSopaDamage0", 35);
            PlayerPrefs.SetInt("userSopaDamagePrice0", 1000);
            PlayerPrefs.SetInt("userSopaPusInd0", 1);
            PlayerPrefs.SetInt("userSopaPush0", 20);
            PlayerPrefs.SetInt("userSopaPushPrice0", 1000);
            PlayerPrefs.SetInt("userSopaIsLocked0", 0);

            PlayerPrefs.SetInt("userSopaInd1", 1);
            PlayerPrefs.SetInt("userSopaDamage1", 45);
            PlayerPrefs.SetInt("userSopaDamagePrice1", 1500);
            PlayerPrefs.SetInt("userSopaPusInd1", 1);
            PlayerPrefs.SetInt("userSopaPush1", 15);
            PlayerPrefs.SetInt("userSopaPushPrice1", 1300);
            PlayerPrefs.SetInt("userSopaIsLocked1", 1);

            PlayerPrefs.SetInt("userSopaInd2", 1);
            PlayerPrefs.SetInt("userSopaDamage2", 60);
            PlayerPrefs.SetInt("userSopaDamagePrice2", 1800);
            PlayerPrefs.SetInt("userSopaPusInd2", 1);
            PlayerPrefs.SetInt("userSopaPush2", 17);
            PlayerPrefs.SetInt("userSopaPushPrice2", 1500);
            PlayerPrefs.SetInt("userSopaIsLocked2", 1);

            PlayerPrefs.SetInt("userSopaInd3", 1);
            PlayerPrefs.SetInt("userSopaDamage3", 90);
            PlayerPrefs.SetInt("userSopaDamagePrice3", 2100);
            PlayerPrefs.SetInt("userSopaPusInd3", 1);
            PlayerPrefs.SetInt("userSopaPush3", 10);
            PlayerPrefs.SetInt("userSopaPushPrice3", 1800);
            PlayerPrefs.SetInt("userSopaIsLocked3", 1);

            PlayerPrefs.SetInt("userSopaInd4", 1);
            PlayerPrefs.SetInt("userSopaDamage4", 110);
            PlayerPrefs.SetInt("userSopaDamagePrice4", 2300);
            PlayerPrefs.SetInt("userSopaPusInd4", 1);
            PlayerPrefs.SetInt("userSopaPush4", 5);
            PlayerPrefs.SetInt("userSopaPushPrice4", 1800);
            PlayerPrefs.SetInt("userSopaIsLocked4", 1);

            PlayerPrefs.SetInt("userSopaInd5", 1);
            PlayerPrefs.SetInt("userSopaDamage5", 80);
            PlayerPrefs.SetInt("userSopaDamagePrice5", 2500);
            PlayerPrefs.SetInt("userSopaPusInd5", 1);
            PlayerPrefs.SetInt("userSopaPush5", 25);
            PlayerPrefs.SetInt("userSopaPushPrice5", 2100);
            PlayerPrefs.SetInt("userSopaIsLocked5", 1);

            PlayerPrefs.SetInt("userSopaInd6", 1);
            PlayerPrefs.SetInt("userSopaDamage6", 100);
            PlayerPrefs.SetInt("userSopaDamagePrice6", 3000);
            PlayerPrefs.SetInt("userSopaPusInd6", 1);
            PlayerPrefs.SetInt("userSopaPush6", 30);
            PlayerPrefs.SetInt("userSopaPushPrice6", 2500);
            PlayerPrefs.SetInt("userSopaIsLocked6", 1);
            #endregion
            // On a real first launch the main panel is moved 1590 units up and the language panel
            // to the origin, so the language choice is shown first; after ResetGame the panels
            // stay put.
            if (!gameResetDilSec) {
                panelMain.localPosition = new Vector3(0, 1590, -46);
                panelLanguage.localPosition = new Vector3(0, 0, 0);
            }
        }
        #endregion
        // Everything from here runs on every call, whether or not defaults were just seeded.
        uILabelHighScore.text = PlayerPrefs.GetInt("HighScore").ToString();
        totalGolds = PlayerPrefs.GetInt("myTotalGolds");
        for (int i = 0; i < 4; i++) {
            // PlayerPrefs.GetInt returns 0 for a missing key, so an item without a stored flag is
            // treated as unlocked.
            if (PlayerPrefs.GetInt("userIsLocked" + i) == 0) {
                myPlayerMenuClass[i].playerIsLocked = false;
            } else {
                myPlayerMenuClass[i].playerIsLocked = true;
            }
            // "setAll" is sent after the lock flag is set so the entry can draw with its current
            // lock state.
            myPlayerMenuClass[i].SendMessage("setAll", SendMessageOptions.DontRequireReceiver);
        }
        for (int i = 0; i < 7; i++) {
            if (PlayerPrefs.GetInt("userWeaponIsLocked" + i) == 0) {
                myPlayerMenuClassWeapon[i].weaponIsLocked = false;
            } else {
                myPlayerMenuClassWeapon[i].weaponIsLocked = true;
            }
            myPlayerMenuClassWeapon[i].SendMessage("setAll", SendMessageOptions.DontRequireReceiver);
        }
        for (int i = 0; i < 7; i++) {
            if (PlayerPrefs.GetInt("userSopaIsLocked" + i) == 0) {
                myPlayerMenuClassSopa[i].sopaIsLocked = false;
            } else {
                myPlayerMenuClassSopa[i].sopaIsLocked = true;
            }
            myPlayerMenuClassSopa[i].SendMessage("setAll", SendMessageOptions.DontRequireReceiver);
        }
        // Shows the stored "currentDistance" with two decimals.
        uILabelMaxDistance.text = PlayerPrefs.GetFloat("currentDistance").ToString("f2");
        setTotalGoldLabels();
        setLoadMenuItemPlayer();
        CheckUpgradeButton();
        CheckUpgradeButtonWeapon();
        setLoadMenuItemWeapon();
        // Applies the stored music setting with the inverted checkbox: stored 1 plays the music
        // and unchecks the box.
        if (PlayerPrefs.GetInt("musicOn") == 1) {
            uICheckboxMusic.isChecked = false;
            audioSourceMusic.Play();
        } else {
            uICheckboxMusic.isChecked = true;
            audioSourceMusic.Stop();
        }
        if (PlayerPrefs.GetInt("soundOn") == 1) {
            uICheckboxSound.isChecked = false;
            soundOn = true;
        } else {
            uICheckboxSound.isChecked = true;
            soundOn = false;
        }
    }
   
    public AudioSource audioSourceMenuSound;
    /// <summary>
    /// Starts false and is set from PlayerPrefs by initGame; every sound effect in this class
    /// checks it before playing.
    /// </summary>
    bool soundOn=false;
    private void MySoundPlay() {
        if (soundOn) {
            audioSourceMenuSound.Play();
        }
    }

    //links
    private void MelderexLink() {
        Application.OpenURL("http://www.studio.example");
    }

    // FACEBOOK LINK
    private void FacebookLink() {
        Application.OpenURL("http://www.facebook.com/pages/Example-Studio/000000000000000");
        if (PlayerPrefs.GetInt("faceLike") == 0) {
            PlayerPrefs.SetInt("faceLike", 1);
            BuySometing(-1000);
        }
    }
    /// <summary>
    /// 1 turns music on; any other value turns it off. The choice is persisted, and the checkbox is
    /// set inverted like in initGame.
    /// </summary>
    private void SetMusic(int val) {
        if (val == 1) {
            uICheckboxMusic.isChecked = false;
            audioSourceMusic.Play();
            PlayerPrefs.SetInt("musicOn", 1);
        } else {
            uICheckboxMusic.isChecked = true;
            audioSourceMusic.Stop();
            PlayerPrefs.SetInt("musicOn", 0);
        }
    }

    /// <summary>
    /// 1 enables sound effects; any other value disables them. Only soundOn and the stored flag
    /// change, and playing clips are not stopped.
    /// </summary>
    private void SetSound(int val) {
        if (val == 1) {
            uICheckboxSound.isChecked = false;
            soundOn = true;
            PlayerPrefs.SetInt("soundOn", 1);
        } else {
            uICheckboxSound.isChecked = true;
            soundOn = false;
            PlayerPrefs.SetInt("soundOn", 0);
        }
    }

    /// <summary>
    /// deviceType is read before anything else so the scene loaders can use it. initGame runs
    /// before SetMissions, and both need the first-launch data.
    /// </summary>
    private void Start() {
        deviceType = PlayerPrefs.GetInt("deviceType");
        initGame();
        SetMissions();
        inAppStart();
        // Random.Range with int arguments excludes the upper bound, so curRandTip is 1 to 6,
        // giving keys "Tip1" to "Tip6".
        int curRandTip = UnityEngine.Random.Range(1, 7);
        UILocalizeTips.enabled = false;
        UILocalizeTips.key = "Tip" + curRandTip;
        UILocalizeTips.enabled = true;
        admob.SendMessage("AdShow", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// A stored mission flag of 0 means not completed, and anything else means completed. The flag
    /// and the label key are both read by misID, so they show the mission assigned to this slot
    /// rather than the slot number.
    /// </summary>
    private void SetMissions() {
        for (int i = 0; i < myMissClass.Length; i++) {
            if (PlayerPrefs.GetInt("mission" + myMissClass[i].misID) == 0) {
                myMissClass[i].isCompleted = false;
                myMissCheckBox[i].isChecked = false;
            } else {
                myMissClass[i].isCompleted = true;
                myMissCheckBox[i].isChecked = true;
            }
            myMissLabelLocalization[i].enabled = false;
            myMissLabelLocalization[i].key = "miss" + myMissClass[i].misID;
            myMissLabelLocalization[i].enabled = true;
            // Each slot shows the goldEarn value set on its mission object, not a value from
            // PlayerPrefs.
            myMissGoldLabel[i].text = myMissClass[i].goldEarn.ToString();
        }
    }

    private void inAppStart() {

    }

    int myInAppId;
    /// <summary>
    /// Stores the requested id in myInAppId.
    /// </summary>
    private void InApp(int appid) {
        myInAppId = appid;
    }

    /// <summary>
    /// For each of the three player stats, the button state follows a fixed priority: a level above
    /// 5 shows "Full" and disables the button even on a locked character; otherwise a locked
    /// character shows "Locked" and disables it; otherwise "Upgrade" is enabled. Levels start at 1,
    /// so five upgrades reach "Full".
    /// </summary>
    void CheckUpgradeButton() {
        if (PlayerPrefs.GetInt("userHealthInd" + currentSelectedUserInd) > 5) {
            upgradeButtonLocalization[0].enabled = false;
            upgradeButton[0].isEnabled = false;
            upgradeButtonLocalization[0].key = "Full";
            upgradeButtonLocalization[0].enabled = true;
        } else if (myPlayerMenuClass[currentSelectedUserInd].playerIsLocked) {
            upgradeButtonLocalization[0].enabled = false;
            upgradeButton[0].isEnabled = false;
            upgradeButtonLocalization[0].key = "Locked";
            upgradeButtonLocalization[0].enabled = true;
        } else {
            upgradeButtonLocalization[0].enabled = false;
            upgradeButton[0].isEnabled = true;
            upgradeButtonLocalization[0].key = "Upgrade";
            upgradeButtonLocalization[0].enabled = true;
        }

        if (PlayerPrefs.GetInt("userSpeedInd" + currentSelectedUserInd) > 5) {
            upgradeButtonLocalization[1].enabled = false;
            upgradeButton[1].isEnabled = false;
            upgradeButtonLocalization[1].key = "Full";
            upgradeButtonLocalization[1].enabled = true;
        } else if (myPlayerMenuClass[currentSelectedUserInd].playerIsLocked) {
            upgradeButtonLocalization[1].enabled = false;
            upgradeButton[1].isEnabled = false;
            upgradeButtonLocalization[1].key = "Locked";
            upgradeButtonLocalization[1].enabled = true;
        } else {
            upgradeButtonLocalization[1].enabled = false;
            upgradeButton[1].isEnabled = true;
            upgradeButtonLocalization[1].key = "Upgrade";
            upgradeButtonLocalization[1].enabled = true;
        }

        if (PlayerPrefs.GetInt("userExDmgInd" + currentSelectedUserInd) > 5) {
            upgradeButtonLocalization[2].enabled = false;
            upgradeButton[2].isEnabled = false;
            upgradeButtonLocalization[2].key = "Full";
            upgradeButtonLocalization[2].enabled = true;
        } else if (myPlayerMenuClass[currentSelectedUserInd].playerIsLocked) {
            upgradeButtonLocalization[2].enabled = false;
            upgradeButton[2].isEnabled = false;
            upgradeButtonLocalization[2].key = "Locked";
            upgradeButtonLocalization[2].enabled = true;
        } else {
            upgradeButtonLocalization[2].enabled = false;
            upgradeButton[2].isEnabled = true;
            upgradeButtonLocalization[2].key = "Upgrade";
            upgradeButtonLocalization[2].enabled = true;
        }
    }

    /// <summary>
    /// Same three-state priority as CheckUpgradeButton for the two weapon stats or the two sopa
    /// stats, chosen by isWeapon, writing into the same two buttons in both cases.
    /// </summary>
    void CheckUpgradeButtonWeapon() {
        if (isWeapon) {
            if (PlayerPrefs.GetInt("userWeaponInd" + currentSelectedWeaponInd) > 5) {
                upgradeButtonWeaponLocalization[0].enabled = false;
                upgradeButtonWeapon[0].isEnabled = false;
                upgradeButtonWeaponLocalization[0].key = "Full";
                upgradeButtonWeaponLocalization[0].enabled = true;
            } else if (myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponIsLocked) {
                upgradeButtonWeaponLocalization[0].enabled = false;
                upgradeButtonWeapon[0].isEnabled = false;
                upgradeButtonWeaponLocalization[0].key = "Locked";
                upgradeButtonWeaponLocalization[0].enabled = true;
            } else {
                upgradeButtonWeaponLocalization[0].enabled = false;
                upgradeButtonWeapon[0].isEnabled = true;
                upgradeButtonWeaponLocalization[0].key = "Upgrade";
                upgradeButtonWeaponLocalization[0].enabled = true;
            }
                   
            if (PlayerPrefs.GetInt("userWeaponBulletCapacityInd" + currentSelectedWeaponInd) > 5) {
                upgradeButtonWeaponLocalization[1].enabled = false;
                upgradeButtonWeapon[1].isEnabled = false;
                upgradeButtonWeaponLocalization[1].key = "Full";
                upgradeButtonWeaponLocalization[1].enabled = true;
            } else if (myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponIsLocked) {
                upgradeButtonWeaponLocalization[1].enabled = false;
                upgradeButtonWeapon[1].isEnabled = false;
                upgradeButtonWeaponLocalization[1].key = "Locked";
                upgradeButtonWeaponLocalization[1].enabled = true;
            } else {
                upgradeButtonWeaponLocalization[1].enabled = false;
                upgradeButtonWeapon[1].isEnabled = true;
                upgradeButtonWeaponLocalization[1].key = "Upgrade";
                upgradeButtonWeaponLocalization[1].enabled = true;
            }
        } else {
            if (PlayerPrefs.GetInt("userSopaInd" + currentSelectedSopaInd) > 5) {
                upgradeButtonWeaponLocalization[0].enabled = false;
                upgradeButtonWeapon[0].isEnabled = false;
                upgradeButtonWeaponLocalization[0].key = "Full";
                upgradeButtonWeaponLocalization[0].enabled = true;
            } else if (myPlayerMenuClassSopa[currentSelectedSopaInd].sopaIsLocked) {
                upgradeButtonWeaponLocalization[0].enabled = false;
                upgradeButtonWeapon[0].isEnabled = false;
                upgradeButtonWeaponLocalization[0].key = "Locked";
                upgradeButtonWeaponLocalization[0].enabled = true;
            } else {
                upgradeButtonWeaponLocalization[0].enabled = false;
                upgradeButtonWeapon[0].isEnabled = true;
                upgradeButtonWeaponLocalization[0].key = "Upgrade";
                upgradeButtonWeaponLocalization[0].enabled = true;
            }

            if (PlayerPrefs.GetInt("userSopaPusInd" + currentSelectedSopaInd) > 5) {
                upgradeButtonWeaponLocalization[1].enabled = false;
                upgradeButtonWeapon[1].isEnabled = false;
                upgradeButtonWeaponLocalization[1].key = "Full";
                upgradeButtonWeaponLocalization[1].enabled = true;
            } else if (myPlayerMenuClassSopa[currentSelectedSopaInd].sopaIsLocked) {
                upgradeButtonWeaponLocalization[1].enabled = false;
                upgradeButtonWeapon[1].isEnabled = false;
                upgradeButtonWeaponLocalization[1].key = "Locked";
                upgradeButtonWeaponLocalization[1].enabled = true;
            } else {
                upgradeButtonWeaponLocalization[1].enabled = false;
                upgradeButtonWeapon[1].isEnabled = true;
                upgradeButtonWeaponLocalization[1].key = "Upgrade";
                upgradeButtonWeaponLocalization[1].enabled = true;
            }
        }
    }

    /// <summary>
    /// Copies the selected character's stored values and prices into its menu object;
    /// setLoadMenuItemPlayer calls it when the cached health price is not positive.
    /// </summary>
    private void setPlayerDataPlayerSelect() {
        myPlayerMenuClass[currentSelectedUserInd].playerHealth = PlayerPrefs.GetInt("userHealth" + currentSelectedUserInd);
        myPlayerMenuClass[currentSelectedUserInd].playerHealthPrice = PlayerPrefs.GetInt("userHealthPrice" + currentSelectedUserInd);
        myPlayerMenuClass[currentSelectedUserInd].playerSpeed = PlayerPrefs.GetFloat("userSpeed" + currentSelectedUserInd);
        myPlayerMenuClass[currentSelectedUserInd].playerSpeedPrice = PlayerPrefs.GetInt("userSpeedPrice" + currentSelectedUserInd);
        myPlayerMenuClass[currentSelectedUserInd].playerExtraDamage = PlayerPrefs.GetInt("userExDmg" + currentSelectedUserInd);
        myPlayerMenuClass[currentSelectedUserInd].playerExtraDamagePrice = PlayerPrefs.GetInt("userExDmgPrice" + currentSelectedUserInd);
    }

    /// <summary>
    /// Marks the character's cached prices as not loaded with -1, so the next setLoadMenuItemPlayer
    /// reloads from PlayerPrefs; speed is copied straight from PlayerPrefs here.
    /// </summary>
    private void setPlayerDataPlayerSelectReset(int id) {
        myPlayerMenuClass[id].playerHealthPrice = -1;
        myPlayerMenuClass[id].playerSpeed = PlayerPrefs.GetFloat("userSpeed" + id);
        myPlayerMenuClass[id].playerSpeedPrice = -1;
        myPlayerMenuClass[id].playerExtraDamagePrice = -1;        
    }

    /// <summary>
    /// Copies the selected weapon's stored values and prices into its menu object;
    /// setLoadMenuItemWeapon calls it when the cached damage price is not positive.
    /// </summary>
    private void setWeaponDataSelect() {
        myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponDamage = PlayerPrefs.GetInt("userWeaponDamage" + currentSelectedWeaponInd);
        myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponDamagePrice = PlayerPrefs.GetInt("userWeaponDamagePrice" + currentSelectedWeaponInd);
        myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponBulletCapacity = PlayerPrefs.GetInt("userWeaponBulletCapacity" + currentSelectedWeaponInd);
        myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponBulletCapacityPrice = PlayerPrefs.GetInt("userWeaponBulletCapacityPrice" + currentSelectedWeaponInd);
    }

    /// <summary>
    /// Marks both cached weapon prices as not loaded so the weapon panel reloads them on its next
    /// redraw.
    /// </summary>
    private void setWeaponDataSelectReset(int id) {
        myPlayerMenuClassWeapon[id].weaponDamagePrice = -1;
        myPlayerMenuClassWeapon[id].weaponBulletCapacityPrice = -1;    
    }


    /// <summary>
    /// Copies the selected sopa's stored values and prices into its menu object;
    /// setLoadMenuItemSopa calls it when the cached damage price is not positive.
    /// </summary>
    private void setSoapDataSelect() {
        myPlayerMenuClassSopa[currentSelectedSopaInd].sopaDamage = PlayerPrefs.GetInt("userSopaDamage" + currentSelectedSopaInd);
        myPlayerMenuClassSopa[currentSelectedSopaInd].sopaDamagePrice = PlayerPrefs.GetInt("userSopaDamagePrice" + currentSelectedSopaInd);
        myPlayerMenuClassSopa[currentSelectedSopaInd].sopaPushForce = PlayerPrefs.GetInt("userSopaPush" + currentSelectedSopaInd);
        myPlayerMenuClassSopa[currentSelectedSopaInd].sopaPushForcePrice = PlayerPrefs.GetInt("userSopaPushPrice" + currentSelectedSopaInd);
    }

    /// <summary>
    /// Marks both cached sopa prices as not loaded so the sopa panel reloads them on its next
    /// redraw.
    /// </summary>
    private void setSoapDataSelectReset(int id) {
        myPlayerMenuClassSopa[id].sopaDamagePrice = -1;
        myPlayerMenuClassSopa[id].sopaPushForcePrice = -1;
    }

    /// <summary>
    /// The next button is enabled exactly when the character is not locked.
    /// </summary>
    private void setSelectedPlayerLockedOrNot(bool bl) {
        if (bl) {
            uIButtonPlayerSelectNext.isEnabled = false;
        } else {
            uIButtonPlayerSelectNext.isEnabled = true;
        }
    }

    /// <summary>
    /// Redraws the weapon panel from the cached menu object while its damage price is positive; a
    /// price of 0 or less means not loaded, so it copies the values from PlayerPrefs and calls
    /// itself to draw them. It also sets isWeapon to true, which routes later buy and upgrade calls
    /// to the weapon list.
    /// </summary>
    private void setLoadMenuItemWeapon() {
        if (myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponDamagePrice > 0) {
            currentPlayerWeaponName.text = myPlayerMenuClassWeapon[currentSelectedWeaponInd].weapoName.ToString();
            currentPlayerWeaponPrice.text = myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponPrice.ToString();
            currentPlayerWeaponDamage.text = myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponDamage.ToString();
            // Price labels are cleared once a level counter reaches 6, the same point where
            // CheckUpgradeButtonWeapon shows "Full".
            if(PlayerPrefs.GetInt("userWeaponInd"+currentSelectedWeaponInd)<6)
                currentPlayerWeaponDamagePrice.text = myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponDamagePrice.ToString();
            else
                currentPlayerWeaponDamagePrice.text = string.Empty;
            currentPlayerWeaponBulletCapacity.text = myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponBulletCapacity.ToString();
            if (PlayerPrefs.GetInt("userWeaponBulletCapacityInd" + currentSelectedWeaponInd) < 6)
                currentPlayerWeaponBulletCapacityPrice.text = myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponBulletCapacityPrice.ToString();
            else
                currentPlayerWeaponBulletCapacityPrice.text = string.Empty;
            uiSpriteMenuSilahBackground.spriteName = myPlayerMenuClassWeapon[currentSelectedWeaponInd].weaponTexture.name;
            uiSpriteMenuSilahBackground.transform.localScale = myPlayerMenuClassWeapon[currentSelectedWeaponInd].scaleFactor;
            // Weapons always use a fixed 9 degree tilt, while sopa entries use their own
            // rotateFactorZ.
            uiSpriteMenuSilahBackground.transform.rotation = Quaternion.Euler(0, 0, 9);
            isWeapon = true;
            currenWeaponBulletPushLabelLoc.enabled = false;
            currenWeaponBulletPushLabelLoc.key = "Capacity";
            currenWeaponBulletPushLabelLoc.enabled = true;
            // Maps level 1 to 6 onto the slider range in steps of 0.2: level 1 gives 0, level 3
            // gives 0.4 and level 6 gives 1.0.
            progressBars[3].sliderValue = ((PlayerPrefs.GetInt("userWeaponInd" + currentSelectedWeaponInd) - 1) * 2f) / 10f;
            progressBars[4].sliderValue = ((PlayerPrefs.GetInt("userWeaponBulletCapacityInd" + currentSelectedWeaponInd) - 1) * 2f) / 10f;
            CheckUpgradeButtonWeapon();
        } else {
            setWeaponDataSelect();
           setLoadMenuItemWeapon();
        }
    }

    public BoxCollider clickBox;
    /// <summary>
    /// Re-enables clickBox.
    /// </summary>
    void BoxActive() {
        clickBox.enabled = true;
    }

    void LogoPanelDismiss() {
    }

    /// <summary>
    /// Sopa counterpart of setLoadMenuItemWeapon: it uses the same labels, sprite and sliders 3 and
    /// 4, reloads from PlayerPrefs when the cached damage price is not positive, and sets isWeapon
    /// to false.
    /// </summary>
    private void setLoadMenuItemSopa() {
        if (myPlayerMenuClassSopa[currentSelectedSopaInd].sopaDamagePrice > 0) {
            currentPlayerWeaponName.text = myPlayerMenuClassSopa[currentSelectedSopaInd].sopaName.ToString();
            currentPlayerWeaponPrice.text = myPlayerMenuClassSopa[currentSelectedSopaInd].sopaPrice.ToString();
            currentPlayerWeaponDamage.text = myPlayerMenuClassSopa[currentSelectedSopaInd].sopaDamage.ToString();
            if (PlayerPrefs.GetInt("userSopaInd" + currentSelectedSopaInd) < 6)
                currentPlayerWeaponDamagePrice.text = myPlayerMenuClassSopa[currentSelectedSopaInd].sopaDamagePrice.ToString();
            else
                currentPlayerWeaponDamagePrice.text = string.Empty;
            currentPlayerWeaponBulletCapacity.text = myPlayerMenuClassSopa[currentSelectedSopaInd].sopaPushForce.ToString();
            if (PlayerPrefs.GetInt("userSopaPusInd" + currentSelectedSopaInd) < 6)
                currentPlayerWeaponBulletCapacityPrice.text = myPlayerMenuClassSopa[currentSelectedSopaInd].sopaPushForcePrice.ToString();
            else
                currentPlayerWeaponBulletCapacityPrice.text = string.Empty;
            uiSpriteMenuSilahBackground.spriteName = myPlayerMenuClassSopa[currentSelectedSopaInd].sopaTexture.name;
            uiSpriteMenuSilahBackground.transform.localScale = myPlayerMenuClassSopa[currentSelectedSopaInd].scaleFactor;
            // Unlike the fixed weapon tilt, each sopa supplies its own z rotation.
            uiSpriteMenuSilahBackground.transform.rotation = Quaternion.Euler(0, 0, myPlayerMenuClassSopa[currentSelectedSopaInd].rotateFactorZ);
            isWeapon = false;
            currenWeaponBulletPushLabelLoc.enabled = false;
            currenWeaponBulletPushLabelLoc.key = "Force";
            currenWeaponBulletPushLabelLoc.enabled = true;
            progressBars[3].sliderValue = ((PlayerPrefs.GetInt("userSopaInd" + currentSelectedSopaInd) - 1) * 2f) / 10f;
            progressBars[4].sliderValue = ((PlayerPrefs.GetInt("userSopaPusInd" + currentSelectedSopaInd) - 1) * 2f) / 10f;
            CheckUpgradeButtonWeapon();
        } else {
            setSoapDataSelect();
            setLoadMenuItemSopa();
        }
    }

    /// <summary>
    /// Redraws the player panel from the cached menu object while its health price is positive;
    /// otherwise it loads the values from PlayerPrefs and calls itself. Price labels and gold icons
    /// are hidden at level 6, only the selected model is rendered, and the sliders use the same
    /// (level - 1) * 0.2 mapping as the weapon panel.
    /// </summary>
    private void setLoadMenuItemPlayer() {
        if (myPlayerMenuClass[currentSelectedUserInd].playerHealthPrice > 0) {
            currentPlayerName.text = myPlayerMenuClass[currentSelectedUserInd].playerName.ToString();
            currentPlayerHealth.text = myPlayerMenuClass[currentSelectedUserInd].playerHealth.ToString();
            if (PlayerPrefs.GetInt("userHealthInd" + currentSelectedUserInd) < 6) {
                currentPlayerHealthPrice.text = myPlayerMenuClass[currentSelectedUserInd].playerHealthPrice.ToString();
                uILabelGoldActive[0].enabled = true;
            } else {
                currentPlayerHealthPrice.text = string.Empty;
                uILabelGoldActive[0].enabled = false;
            }
            currentPlayerSpeed.text = myPlayerMenuClass[currentSelectedUserInd].playerSpeed.ToString();
            if (PlayerPrefs.GetInt("userSpeedInd" + currentSelectedUserInd) < 6) {
                currentPlayerSpeedPrice.text = myPlayerMenuClass[currentSelectedUserInd].playerSpeedPrice.ToString();
                uILabelGoldActive[1].enabled = true;
            } else {
                currentPlayerSpeedPrice.text = string.Empty;
                uILabelGoldActive[1].enabled = false;
            }
            currentPlayerExtraDamage.text = myPlayerMenuClass[currentSelectedUserInd].playerExtraDamage.ToString();
            if (PlayerPrefs.GetInt("userExDmgInd" + currentSelectedUserInd) < 6) {
                currentPlayerExtraDamagePrice.text = myPlayerMenuClass[currentSelectedUserInd].playerExtraDamagePrice.ToString();
                uILabelGoldActive[2].enabled = true;
            } else {
                currentPlayerExtraDamagePrice.text = string.Empty;
                uILabelGoldActive[2].enabled = false;
            }

            // Loops over four models; the selected one is shown and set to walk, and the others
            // have their renderer turned off.
            for (int i = 0; i < 4; i++) {
                if (i == currentSelectedUserInd) {
                    allPlayers[i].renderer.enabled = true;
                    allPlayers[i].animation.CrossFade("walk");
                } else {
                    allPlayers[i].renderer.enabled = false;
                }
            }
            progressBars[0].sliderValue = ((PlayerPrefs.GetInt("userHealthInd" + currentSelectedUserInd) - 1) * 2f) / 10f;
            progressBars[1].sliderValue = ((PlayerPrefs.GetInt("userSpeedInd" + currentSelectedUserInd) - 1) * 2f) / 10f;
            progressBars[2].sliderValue = ((PlayerPrefs.GetInt("userExDmgInd" + currentSelectedUserInd) - 1) * 2f) / 10f;
            CheckUpgradeButton();
        } else {
            setPlayerDataPlayerSelect();
            setLoadMenuItemPlayer();
        }
    }
    // Update is called once per frame
    void Update() {
        // On Android the back key arrives as KeyCode.Escape, and pressing it in the menu quits the
        // application.
        if (Application.platform == RuntimePlatform.Android) {
            if (Input.GetKeyDown(KeyCode.Escape)) {
                Application.Quit();
            }
        }
    }

    public UIButton uIButtonlevel;
    public UIButton uIButtonTutorial;

    /// <summary>
    /// Always loads the "level" scene, whatever the device type, unlike MyloadLevel.
    /// </summary>
    private void playGame() {
        Application.LoadLevel("level");
    }

    /// <summary>
    /// initGame moves this panel up and out of view on a real first launch.
    /// </summary>
    public Transform panelMain;
    /// <summary>
    /// initGame moves this panel to the origin on a real first launch.
    /// </summary>
    public Transform panelLanguage;
    /// <summary>
    /// Language last applied by setLabelSize; it is compared with the stored language so the scales
    /// are rewritten only on a change.
    /// </summary>
    string lastLanguage;
    /// <summary>
    /// setLabelSize writes entries 0 to 4 and 7 to 12 and never touches 5 and 6.
    /// </summary>
    public Transform[] lblLangSize=new Transform[1];
}
