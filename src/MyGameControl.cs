/*
 * Runs one play session of a side-scrolling run. It spawns the chosen player character and scrolls
 * looping background tiles while the player moves. Travelled distance is turned into score
 * multipliers, underground phases and difficulty steps, which are sent to the zombie and
 * environment controllers. Moon, rain, blood and music effects run on Time.time timers checked in
 * Update, and the remaining small methods update HUD labels, sliders, sprites and buttons.
 * Progress lives in PlayerPrefs: Start reads the stored distance, difficulty levels and audio
 * switches, and GameOver writes the new totals back so the next run continues from them.
 */
using UnityEngine;
using SmoothMoves;
using System;

public class MyGameControl : MonoBehaviour
{
	public MyShakeCamera myShakeCamera;
	public AdvertisementManager admob;
	public TweenPosition[] gameoverTweenValues = new TweenPosition[6];
	public MyMissionController myMissionController;
	
    public UISlider uISliderMoon;
    public Transform ayEffect;
    public UICheckbox uICheckboxMusic;
    public UICheckbox uICheckboxSound;
	public UIButton uIButtonGameOver;
	public UIButton uIButtonTutGameOver;
	public UIButton uIButtonPause;
	public GameObject[] allPlayers = new GameObject[2];
	public int currentSelectedIndPlayer;
	public Transform moveGameObj;
	
	/// <summary>
	/// True from the moment the moon slider reaches 1 until Update drains it back to 0; while true,
	/// SetMoonRatio adds nothing.
	/// </summary>
	private bool isMoonFull = false;
	/// <summary>
	/// Time.time of the last moon drain step in Update, which keeps the steps at least 0.05 s
	/// apart.
	/// </summary>
	private float lastTime = 0;
	public PlayerControl playerControl;
	public bool isYerAltinda = false;
	public int countYerAltinda = 0;
	public GameObject btnAnim;
	public GameObject btnAnimCarFire;
	public ParticleSystem particleSystemRain;
	public ZombieController zombieController;
	public MyEnviromentController myEnviromentController;
	public UILabel uILabelScore;
	/// <summary>
	/// Score multiplier used by setScore and shown before the score. CheckRoadZomConditions adds
	/// one at each 584-unit mark up to 1752, so starting from 1 it can reach 4.
	/// </summary>
	public int score2x = 1;
	public UILabel uILabelCurWeaonCapacity;
	/// <summary>
	/// Score for this run only; it is written to HighScore in GameOver only when it beats the
	/// stored value.
	/// </summary>
	private int gameScore = 0;
	private float lastRainTime = 0;
	
	public UISlider uISliderHealth;
	public Transform[] platforms = new Transform[2];
	public Transform movePlatform;
	public UILabel uILabelDistance;
	/// <summary>
	/// Distance carried over from earlier runs, loaded in Start from the total that GameOver saved.
	/// </summary>
	private float currentDistance = 0;
	/// <summary>
	/// Carried-over distance plus this run's platform travel divided by 100; it drives the
	/// difficulty thresholds and is saved as the new total.
	/// </summary>
	private float currentDistanceToplam = 0;
	public AudioSource soundMusic1;
	public AudioSource soundMusic2;
	public AudioSource soundMusic3;
	public AudioSource soundMusic4;
	
	/// Missions
	public int carDesCnt = 0;
	public int busDesCnt = 0;
	public int truckDesCnt = 0;
	public UISlicedSprite uiSpriteMenuSilahBackground;
	
	public UISlicedSprite uiSpriteMenuSilahBackgroundSmall;

	public UISlicedSprite uiSpriteMenuSopaBackground;

	
	/// <summary>
	/// Zombie limit level, read from PlayerPrefs in Start with the inspector value as default,
	/// raised step by step in CheckRoadZomConditions and saved in GameOver.
	/// </summary>
	public int zomLimitNum = 1;
	public int zomLimitZorlukSeviyeNum = 1;
		
	public BoneAnimation binalar;
	public BoneAnimation binalar1;
	public BoneAnimation binalar2;
	public BoneAnimation binalar3;
	
	public BoneAnimation sky;
	public GameObject[] menuBtns = new GameObject[5];
	public GameObject[] yonTuslari = new GameObject[2];
	/// <summary>
	/// Set while a rain shower started by Update is running, so the end of the shower is handled
	/// exactly once.
	/// </summary>
	private bool checkRain = false;
	/// <summary>
	/// Time.time when Start ran; the run begins 1.4 s later.
	/// </summary>
	private float startTime = 0;
	private bool isStartCheck = false;
	public Transform skyAnim;
	public int totalKillZombie = 0;
	public int totalKillZombieYerAlti = 0;
	public int currentGolds = 0;
	public UILabel uILabelTotalKillZombie;
	public UILabel uILabelCurrentGolds;
	public UILabel uILabelCurrentDistance;
	public UILabel uILabelMaxDistance;
	public UILabel uILabelScoreGameOver;
	public AudioSource[] sounds = new AudioSource[4];
	public Transform letsBitePrefab;
	public Transform score2XPrefab;
	public Transform parentWindow;

	public bool isGameOver = false;
	public bool isTutorial = false;
	
	/// <summary>
	/// Read in Start; values 1, 2 and 3 select the scene names and the blood overlay positions.
	/// </summary>
	private int deviceType;
	public bool soundOn;
	private bool musicOn;
	
	public AudioSource audioSourceMenuSound;
	public GameObject missionPanelResume;
	
	public Transform[] lblLangSize = new Transform[1];
	public Transform[] kanObj = new Transform[4];
	/// <summary>
	/// Time.time of the last blood overlay animation, used to throttle DisplayBlood to one run per
	/// 0.3 s.
	/// </summary>
	private float lastSoundBlood = 0;
	
	/// <summary>
	/// Runs before this object's Start, so the tag lookup there can find the spawned player when
	/// playerControl is left unassigned, provided the prefab carries the Player tag. The stored
	/// currentUser value is used directly as an index into allPlayers.
	/// </summary>
	void Awake(){
		currentSelectedIndPlayer = PlayerPrefs.GetInt("currentUser");
		GameObject player = (GameObject)Instantiate(allPlayers[currentSelectedIndPlayer], new Vector3(0,-3.7f,0), Quaternion.identity);
		player.transform.parent = moveGameObj;

	}
	
	/// <summary>
	/// Only the "German" language setting rescales the labels; every other value leaves the scene's
	/// scale untouched.
	/// </summary>
	void setLabelSize(){
		string lang = PlayerPrefs.GetString("Language");
		if(lang == "German"){
			for(int i=0;i<5;i++){
				lblLangSize[i].localScale = new Vector3(38.6524093f,38.6524093f,38.6524093f);
			}
		}
	}
	
	void Start () {
		
		setLabelSize();
		
		// The stored distance has to be read before updateScoreDistance, so the first label shows
		// the carried-over total instead of only this run's travel.
		currentDistance = PlayerPrefs.GetFloat("currentDistance");
		deviceType = PlayerPrefs.GetInt("deviceType");
		updateScoreDistance();
		
		// The second argument is the fallback when no value has been stored yet, so the inspector
		// values apply on a first run.
		zomLimitNum = PlayerPrefs.GetInt("zomLimitNum", zomLimitNum);
		zomLimitZorlukSeviyeNum = PlayerPrefs.GetInt("zomLimitZorlukSeviyeNum", zomLimitZorlukSeviyeNum);
		// One early check applies at most one step of each difficulty chain, because each branch
		// needs the level to match exactly.
		CheckRoadZomConditions();
		uISliderMoon.sliderValue = 0;
		uISliderHealth.sliderValue = 1;
		if(playerControl == null)
			playerControl = GameObject.FindWithTag("Player").GetComponent("PlayerControl") as PlayerControl;
		
		
		particleSystemRain.Stop();
		lastRainTime = Time.time;
		
		startTime = Time.time;
		// In the tutorial the intro banner is skipped; otherwise it is destroyed after 6 seconds.
		if(!isTutorial){
			Transform letsBite = (Transform)Instantiate(letsBitePrefab, new Vector3(-1.990705f,0.3647575f,0), Quaternion.identity);
			letsBite.parent = parentWindow;
			Destroy(letsBite.gameObject,6);
		}
		
		
		
		// Counts started sessions across runs.
		PlayerPrefs.SetInt("gamePlayed",PlayerPrefs.GetInt("gamePlayed") + 1);
		// The stored value 1 means music on, while the checkbox is shown checked when music is
		// off; the sound switch below uses the same inverted mapping.
		if(PlayerPrefs.GetInt("musicOn") == 1){
			uICheckboxMusic.isChecked = false;
			musicOn = true;
		}
		else{
			uICheckboxMusic.isChecked = true;
			musicOn = false;
		}
		
			
		if(PlayerPrefs.GetInt("soundOn") == 1){
			uICheckboxSound.isChecked = false;
			soundOn = true;
		}
		else{
			uICheckboxSound.isChecked = true;
			soundOn = false;
		}

		if(soundOn){
			// The sound index is offset by the selected player index, so each character plays its
			// own intro sound from sounds[25] upward.
			sounds[25 + currentSelectedIndPlayer].Play();
		}
		
		// Starts the four music tracks only when music is on.
		MusicPlay();
		admob.SendMessage("AdHide",SendMessageOptions.DontRequireReceiver);
		
	}
	
	/// <summary>
	/// Keeps the same inverted mapping as Start: 1 unchecks the box, sets musicOn and stores 1, and
	/// any other value stores 0. It changes only the flag and the stored setting, not the tracks
	/// that are already playing.
	/// </summary>
	private void SetMusic(int val){
		if(val == 1){
			uICheckboxMusic.isChecked = false;
			musicOn = true;
			PlayerPrefs.SetInt("musicOn",1);
		}
		else{
			uICheckboxMusic.isChecked = true;
			musicOn = false;
			PlayerPrefs.SetInt("musicOn",0);
		}
	}
	
	private void SetSound(int val){
		if(val == 1){
			uICheckboxSound.isChecked = false;
			soundOn = true;
			PlayerPrefs.SetInt("soundOn",1);
		}
		else{
			uICheckboxSound.isChecked = true;
			soundOn = false;
			PlayerPrefs.SetInt("soundOn",0);
		}
	}
	
	/// <summary>
	/// Plays sounds[ind] only when sound is on; the index must be valid for the sounds array.
	/// </summary>
	void setSound(int ind){
		if(soundOn){
			sounds[ind].Play();
		}
	}
	
	/// <summary>
	/// Leapfrogs the two road tiles 4 and 5. When one tile's collider reports a side, the other
	/// tile is placed 63 units to that side of it, and the two z values 6.5 and 6.6 are swapped
	/// between the tiles. For example, with tile 4 at x=100, "rightYolColBir" puts tile 5 at x=163,
	/// z 6.5 and leaves tile 4 at z 6.6. Any unmatched string does nothing.
	/// </summary>
	void setYol(string val){
		if(val == "rightYolColBir"){
			platforms[5].position = new Vector3(platforms[4].position.x + 63.0f, platforms[4].position.y, 6.5f);
			platforms[4].position = new Vector3(platforms[4].position.x , platforms[4].position.y, 6.6f);
		}
		else if(val == "leftYolColBir"){
			platforms[5].position = new Vector3(platforms[4].position.x - 63.0f, platforms[4].position.y, 6.6f);
			platforms[4].position = new Vector3(platforms[4].position.x , platforms[4].position.y, 6.5f);
		}
		else if(val == "rightYolColIki"){
			platforms[4].position = new Vector3(platforms[5].position.x + 63.0f, platforms[5].position.y, 6.5f);
			platforms[5].position = new Vector3(platforms[5].position.x , platforms[5].position.y, 6.6f);
		}
		else if(val == "leftYolColIki"){
			platforms[4].position = new Vector3(platforms[5].position.x - 63.0f, platforms[5].position.y, 6.6f);
			platforms[5].position = new Vector3(platforms[5].position.x , platforms[5].position.y, 6.5f);
		}				
	}
	
	/// <summary>
	/// Same leapfrog for building tiles 0 and 1 at a 57-unit spacing; here the moved tile copies
	/// the other tile's z instead of swapping depths.
	/// </summary>
	void setBina(string val){
		if(val == "rightBinaColBir"){
			platforms[1].position = new Vector3(platforms[0].position.x + 57.0f, platforms[0].position.y, platforms[0].position.z);
		}
		else if(val == "leftBinaColBir"){
			platforms[1].position = new Vector3(platforms[0].position.x - 57.0f, platforms[0].position.y, platforms[0].position.z);
		}
		else if(val == "rightBinaColIki"){
			platforms[0].position = new Vector3(platforms[1].position.x + 57.0f, platforms[1].position.y, platforms[1].position.z);
		}
		else if(val == "leftBinaColIki"){
			platforms[0].position = new Vector3(platforms[1].position.x - 57.0f, platforms[1].position.y, platforms[1].position.z);
		}
	}
	
	/// <summary>
	/// Leapfrog for tiles 2 and 3 at a 58.65-unit spacing, also copying z.
	/// </summary>
	void setCit(string val){
		if(val == "rightCitColBir"){
			platforms[3].position = new Vector3(platforms[2].position.x + 58.65f, platforms[2].position.y, platforms[2].position.z);
		}
		else if(val == "leftCitColBir"){
			platforms[3].position = new Vector3(platforms[2].position.x - 58.65f, platforms[2].position.y, platforms[2].position.z);
		}
		else if(val == "rightCitColIki"){
			platforms[2].position = new Vector3(platforms[3].position.x + 58.65f, platforms[3].position.y, platforms[3].position.z);
		}
		else if(val == "leftCitColIki"){
			platforms[2].position = new Vector3(platforms[3].position.x - 58.65f, platforms[3].position.y, platforms[3].position.z);
		}
	}
	
	/// <summary>
	/// Leapfrog for tiles 6 and 7 at a 60.8-unit spacing, swapping z between 6.5 and 6.6 like
	/// setYol.
	/// </summary>
	void setKal(string val){
		if(val == "rightKalColBir"){
			platforms[7].position = new Vector3(platforms[6].position.x + 60.8f, platforms[6].position.y, 6.5f);
			platforms[6].position = new Vector3(platforms[6].position.x , platforms[6].position.y, 6.6f);
		}
		else if(val == "leftKalColBir"){
			platforms[7].position = new Vector3(platforms[6].position.x - 60.8f, platforms[6].position.y, 6.6f);
			platforms[6].position = new Vector3(platforms[6].position.x , platforms[6].position.y, 6.5f);
		}
		else if(val == "rightKalColIki"){
			platforms[6].position = new Vector3(platforms[7].position.x + 60.8f, platforms[7].position.y, 6.5f);
			platforms[7].position = new Vector3(platforms[7].position.x , platforms[7].position.y, 6.6f);
		}
		else if(val == "leftKalColIki"){
			platforms[6].position = new Vector3(platforms[7].position.x - 60.8f, platforms[7].position.y, 6.6f);
			platforms[7].position = new Vector3(platforms[7].position.x , platforms[7].position.y, 6.5f);
		}
	}
	
	/// <summary>
	/// Leapfrog for tiles 8 and 9 at a 57.15-unit spacing, swapping z between 6.3 and 6.6.
	/// </summary>
	void setKanal(string val){
		if(val == "rightKanalColBir"){
			platforms[9].position = new Vector3(platforms[8].position.x + 57.15f, platforms[8].position.y, 6.3f);
			platforms[8].position = new Vector3(platforms[8].position.x , platforms[8].position.y, 6.6f);
		}
		else if(val == "leftKanalColBir"){
			platforms[9].position = new Vector3(platforms[8].position.x - 57.15f, platforms[8].position.y, 6.6f);
			platforms[8].position = new Vector3(platforms[8].position.x , platforms[8].position.y, 6.3f);
		}
		else if(val == "rightKanalColIki"){
			platforms[8].position = new Vector3(platforms[9].position.x + 57.15f, platforms[9].position.y, 6.3f);
			platforms[9].position = new Vector3(platforms[9].position.x , platforms[9].position.y, 6.6f);
		}
		else if(val == "leftKanalColIki"){
			platforms[8].position = new Vector3(platforms[9].position.x - 57.15f, platforms[9].position.y, 6.6f);
			platforms[9].position = new Vector3(platforms[9].position.x , platforms[9].position.y, 6.3f);
		}
	}
	
	void playAnimBite(){
		btnAnim.animation.CrossFade("bite");
	}
	
	void playCarFire(){
		btnAnimCarFire.animation.Play("fire");
	}
	
	/// <summary>
	/// The small sprite gets the same scale divided by 1453 on x and 373 on y, with z unchanged;
	/// for example, (1453, 373, 1) becomes (1, 1, 1) for the small sprite.
	/// </summary>
	void ChangeScaleFactorSilah(Vector3 val){
		uiSpriteMenuSilahBackground.transform.localScale = val;
		uiSpriteMenuSilahBackgroundSmall.transform.localScale = new Vector3(val.x/1453,val.y/373,val.z);
	}
	
	
	void ChangeNameSilah(string val){
		uiSpriteMenuSilahBackground.spriteName = val;
		uiSpriteMenuSilahBackgroundSmall.spriteName = val;
	}
	
	void ChangeScaleFactorSopa(Vector3 val){
		uiSpriteMenuSopaBackground.transform.localScale = val;	
	}
	
	
	void ChangeNameSopa(string val){
		uiSpriteMenuSopaBackground.spriteName = val;
	}
	
	/// <summary>
	/// Mode 1 hides the first five buttons and shows button 4 only. Mode 2 hides them and shows
	/// button 5. Any other value shows the first five and hides 4 and 5. Each mode also clears the
	/// player attack flags that do not belong to it, so only the matching attack style stays
	/// active.
	/// </summary>
	void ShowHideMenuBtn(int isShow){
		// Button 0 is switched off first in every mode; only the default branch turns it back on.
		menuBtns[0].SetActive(false);
		
		if(isShow == 1){
			for(int i=0;i<5;i++){
				menuBtns[i].SetActive(false);	
			}
			menuBtns[4].SetActive(true);
			playerControl.isFire = false;
			playerControl.isSopa = false;
			playerControl.isCarFire = false;
		}
		else if(isShow == 2){
			for(int i=0;i<5;i++){
				menuBtns[i].SetActive(false);	
			}
			menuBtns[5].SetActive(true);
			playerControl.isFire = false;
			playerControl.isSopa = false;
			playerControl.isAtackZom = false;
		}
		else{
			for(int i=0;i<5;i++){
				menuBtns[i].SetActive(true);	
			}
			menuBtns[4].SetActive(false);
			menuBtns[5].SetActive(false);
			playerControl.isAtackZom = false;
			playerControl.isCarFire = false;
		}
	}
	
	/// <summary>
	/// While the moon is not full and the player is not underground, each call adds ratio/100 to
	/// the slider, so ratio 5 adds 0.05 and 20 calls fill it from 0. The first call that finds the
	/// slider at 1 or more triggers the transformation only once, because isMoonFull then blocks
	/// the block until Update has drained the slider.
	/// </summary>
	void SetMoonRatio(float ratio){
		if(uISliderMoon.sliderValue < 1 && !isMoonFull && !isYerAltinda)
			uISliderMoon.sliderValue += ratio/100;
		if(uISliderMoon.sliderValue >= 1 && !isMoonFull){
			myMissionController.zombiyeDonusmesiCount += 1;
			Transform ayEff = (Transform)Instantiate(ayEffect, new Vector3(uISliderMoon.transform.position.x + 3.5f,uISliderMoon.transform.position.y,uISliderMoon.transform.position.z - 10.0f), Quaternion.LookRotation(new Vector3(0,90,0)));            
			ayEff.parent = uISliderMoon.transform;
            Destroy(ayEff.gameObject, 3);
			
			MusicPlayerToZombie();
			// The integer overload of Random.Range excludes its upper bound, so this is 0 or 1,
			// mapped to material 0 or 2; Update later sends 1 to turn the player back.
			int randomValFoto = UnityEngine.Random.Range(0,2);
			if(randomValFoto == 0){
				playerControl.SendMessage("changeMaterial",0,SendMessageOptions.DontRequireReceiver);
			}
			else if(randomValFoto == 1){
				playerControl.SendMessage("changeMaterial",2,SendMessageOptions.DontRequireReceiver);
			}
			isMoonFull = true;
			// Starts the drain timer that Update checks.
			lastTime = Time.time;
		}
	}
	
	/// <summary>
	/// The multiplier is applied when points are added, so points earned earlier keep their old
	/// factor: with score2x 2, a call with 10 adds 20.
	/// </summary>
	void setScore(int scr){
		gameScore += scr * score2x;
		updateScoreDistance();
	}
	
	/// <summary>
	/// Each call also counts one kill, and it counts separately when it happens underground.
	/// </summary>
	void setGold(int gld){
		currentGolds += gld;
		if(isYerAltinda){
			totalKillZombieYerAlti++;
		}
		totalKillZombie++;
	}
	
	/// <summary>
	/// Only the volume changes; the tracks keep playing from MusicPlay, so the switch between
	/// player and zombie music is a volume change on soundMusic3.
	/// </summary>
	void MusicPlayerToZombie(){
		if(musicOn){
			soundMusic3.volume = 0.8f;
		}
	}
	
	void MusicZombieToPlayer(){
		if(musicOn){
			soundMusic3.volume = 0;
		}
	}

	/// <summary>
	/// Silences three of the four tracks and plays the game-over sound, sounds[22], outside the
	/// tutorial.
	/// </summary>
	void MusicToGameOver(){
		if(musicOn){
			soundMusic2.volume = 0;
			soundMusic3.volume = 0;
			soundMusic4.volume = 0;
		}
		if(!isTutorial)
			setSound(22);
	}
	
	void MusicPause(){
		if(musicOn){
			soundMusic1.Pause();
			soundMusic2.Pause();
			soundMusic3.Pause();
			soundMusic4.Pause();
		}
	}
	
	void MusicPlay(){
		if(musicOn){
			soundMusic1.Play();
			soundMusic2.Play();
			soundMusic3.Play();
			soundMusic4.Play();
		}
	}
	
	
	
	/// <summary>
	/// ignoretimescale lets the mission panel slide in while pauseGame holds Time.timeScale at 0.
	/// </summary>
	void MySoundPlay(){
		if(!isTutorial){
			iTween.MoveTo(missionPanelResume, iTween.Hash("y",435.5766,"time",0.7f,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeInOutBack,"ignoretimescale",true));	
		}
		if(soundOn)
			audioSourceMenuSound.Play();
	}
	
	/// <summary>
	/// For example, score2x 2 and gameScore 150 show "2x 150". A stored distance of 3.5 with the
	/// platform at x=125 gives 3.5 + 1.25 = 4.75, shown as "4.75".
	/// </summary>
	void updateScoreDistance(){
		uILabelScore.text = score2x.ToString() + "x " + gameScore.ToString();
		currentDistanceToplam = currentDistance + movePlatform.transform.position.x/100;
		uILabelDistance.text =  currentDistanceToplam.ToString("f2");
	}
	
	void setWeaponCap(string str){
		uILabelCurWeaonCapacity.text = str;
	}
	
	/// <summary>
	/// A time scale of 0 freezes Time.deltaTime-based movement and Time.time timers; resumeGame
	/// restores 1.
	/// </summary>
	void pauseGame(){
		Time.timeScale = 0;
		MusicPause();
	}
	
	void resumeGame(){
		// Slides the mission panel back out with the same time-scale override before play
		// continues.
		iTween.MoveTo(missionPanelResume, iTween.Hash("y",1585,"time",0.2f,"delay",0,"islocal",true,"easetype",iTween.EaseType.linear,"ignoretimescale",true));	
		Time.timeScale = 1;
		MusicPlay();
	}
	
	/// <summary>
	/// The time scale is reset so the reloaded scene does not start frozen after a pause. A
	/// deviceType other than 1, 2 or 3 loads no scene.
	/// </summary>
	void restartGame(){
		if(deviceType == 3){
			Application.LoadLevel("level");	
		}
		else if(deviceType == 2){
			Application.LoadLevel("leveliPhone5");	
		}
		else if(deviceType == 1){
			Application.LoadLevel("leveliPhone4");	
		}
		Time.timeScale = 1;
	}
	
	void restartGameTut(){
		Time.timeScale = 1;
		Application.LoadLevel("tutorialiPad");
	}
	
	void loadMenu(){
		Time.timeScale = 1;
		if(deviceType == 3){
			Application.LoadLevel("menu");	
		}
		else if(deviceType == 2){
			Application.LoadLevel("menuiPhone5");	
		}
		else if(deviceType == 1){
			Application.LoadLevel("menuiPhone4");	
		}
	}
	
	/// <summary>
	/// 1 switches the four building animations and the sky to "zom"; any other value returns them
	/// to "idle".
	/// </summary>
	void setBinaToZom(int val){
		if(val == 1){
			binalar.CrossFade("zom");
			binalar1.CrossFade("zom");
			binalar2.CrossFade("zom");
			binalar3.CrossFade("zom");
			
			sky.CrossFade("zom");
		}
		else{
			binalar.CrossFade("idle");
			binalar1.CrossFade("idle");
			binalar2.CrossFade("idle");
			binalar3.CrossFade("idle");
			
			sky.CrossFade("idle");
		}
	}
	
	/// <summary>
	/// The slider holds the health fraction: 30 of a 100 maximum gives 0.3.
	/// </summary>
	void addHealthToSlider(float val){
		uISliderHealth.sliderValue = val/playerControl.playerMaxHealth;
	}
	
	/// <summary>
	/// Same fraction as addHealthToSlider, and it also flashes the blood overlay.
	/// </summary>
	void setSliderValue(float val){
		uISliderHealth.sliderValue = val/playerControl.playerMaxHealth;
		DisplayBlood();
	}
	
	/// <summary>
	/// Each of the four blood objects slides in over 0.2 s, then a second tween delayed by 0.5 s
	/// slides it back out. Calls within 0.3 s of the last one are ignored, so rapid hits do not
	/// restart the tweens. The target coordinates depend on deviceType, and any other value only
	/// updates the timer.
	/// </summary>
	void DisplayBlood(){
		if(Time.time > lastSoundBlood + 0.3f){
			if(deviceType == 3){
				iTween.MoveTo(kanObj[0].gameObject, iTween.Hash("x",1.668877f,"time",0.2f,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart));
				iTween.MoveTo(kanObj[0].gameObject, iTween.Hash("x",2.05462f,"time",0.2f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(kanObj[1].gameObject, iTween.Hash("x",-1.118229f,"time",0.2f,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart));
				iTween.MoveTo(kanObj[1].gameObject, iTween.Hash("x",-1.53323f,"time",0.2f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(kanObj[2].gameObject, iTween.Hash("y",0.9139957f,"time",0.2f,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart));
				iTween.MoveTo(kanObj[2].gameObject, iTween.Hash("y",1.305422f,"time",0.2f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(kanObj[3].gameObject, iTween.Hash("y",-1.116278f,"time",0.2f,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart));
				iTween.MoveTo(kanObj[3].gameObject, iTween.Hash("y",-1.43976f,"time",0.2f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			}
			else if(deviceType == 2){
				iTween.MoveTo(kanObj[0].gameObject, iTween.Hash("x",2.051712f,"time",0.2f,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart));
				iTween.MoveTo(kanObj[0].gameObject, iTween.Hash("x",2.404582f,"time",0.2f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(kanObj[1].gameObject, iTween.Hash("x",-1.432555f,"time",0.2f,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart));
				iTween.MoveTo(kanObj[1].gameObject, iTween.Hash("x",-1.675207f,"time",0.2f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(kanObj[2].gameObject, iTween.Hash("y",0.9167805f,"time",0.2f,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart));
				iTween.MoveTo(kanObj[2].gameObject, iTween.Hash("y",1.212923f,"time",0.2f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(kanObj[3].gameObject, iTween.Hash("y",-1.117044f,"time",0.2f,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart));
				iTween.MoveTo(kanObj[3].gameObject, iTween.Hash("y",-1.403738f,"time",0.2f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));	
			}
			else if(deviceType == 1){
				iTween.MoveTo(kanObj[0].gameObject, iTween.Hash("x",1.860386f,"time",0.2f,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart));
				iTween.MoveTo(kanObj[0].gameObject, iTween.Hash("x",2.404582f,"time",0.2f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(kanObj[1].gameObject, iTween.Hash("x",-1.293276f,"time",0.2f,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart));
				iTween.MoveTo(kanObj[1].gameObject, iTween.Hash("x",-1.675207f,"time",0.2f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(kanObj[2].gameObject, iTween.Hash("y",0.9167805f,"time",0.2f,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart));
				iTween.MoveTo(kanObj[2].gameObject, iTween.Hash("y",1.212923f,"time",0.2f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(kanObj[3].gameObject, iTween.Hash("y",-1.117044f,"time",0.2f,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart));
				iTween.MoveTo(kanObj[3].gameObject, iTween.Hash("y",-1.403738f,"time",0.2f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			}

			lastSoundBlood = Time.time;
		}
	}
	
	/// <summary>
	/// Next whole-unit mark ahead of moveGameObj; it only moves forward, so each mark below can
	/// fire once.
	/// </summary>
	private float tmpMovePos = 0;
	/// <summary>
	/// Copy of tmpMovePos used for the underground checks.
	/// </summary>
	private float tmpposYerAlti = 0;
	/// <summary>
	/// Set at every 350-unit mark above ground and cleared when the player leaves the underground.
	/// </summary>
	public bool missionKolBacak = false;
	/// <summary>
	/// Called every frame while moving right. It turns moveGameObj's x into marks for the score
	/// multiplier and the underground phases, and it turns the total distance into
	/// one-step-per-call difficulty increases.
	/// </summary>
	void CheckRoadZomConditions(){
		// For example, at x=583.2 the mark becomes 584.2; its integer part 584 is a multiple of
		// 584, so the multiplier rises and the mark moves to 585.2, which keeps the same mark from
		// firing again next frame.
		if(moveGameObj.position.x >= tmpMovePos) tmpMovePos = moveGameObj.position.x + 1;
		if(((int)tmpMovePos % 584 == 0) && (int)tmpMovePos <= 1752){
			score2x += 1;
			tmpMovePos += 1;
			Transform score2X = (Transform)Instantiate(score2XPrefab, Vector3.zero, Quaternion.identity);
			score2X.parent = parentWindow;
			score2X.localPosition = new Vector3(-0.3185315f,0.7228203f,0);
			Destroy(score2X.gameObject, 3);
		}


		// Above ground, a multiple of 400 starts an underground phase; underground, the next
		// multiple of 200 ends it. Entering at 400 moves the mark to 401, so the phase ends at 600
		// and the next one starts at 800.
		if(!isYerAltinda){
			tmpposYerAlti = tmpMovePos;
			if(((int)tmpposYerAlti % 350 == 0)){
				missionKolBacak = true;
			}
			if(((int)tmpposYerAlti % 400 == 0)){
				myMissionController.SendMessage("ustPanelGoster",2,SendMessageOptions.DontRequireReceiver);
				YerAltinaMi(true);
				tmpMovePos += 1;
			}
		}
		else{
			tmpposYerAlti = tmpMovePos;
			if(((int)tmpposYerAlti % 200 == 0)){
				YerAltinaMi(false);
				missionKolBacak = false;
				tmpMovePos += 1;
			}
		}
		// Each branch needs the current level to match exactly, so the zombie limit rises by at
		// most one level per call, from 2 up to 8, once the total distance passes each threshold.
		// For example, a total of 9.2 with level 3 sends 4.
		if(currentDistanceToplam > 2 && zomLimitNum == 2){
			zombieController.SendMessage("setZomLimitNum",3,SendMessageOptions.DontRequireReceiver);
			zomLimitNum = 3;
		}
		else if(currentDistanceToplam > 9 && zomLimitNum == 3){
			zombieController.SendMessage("setZomLimitNum",4,SendMessageOptions.DontRequireReceiver);
			zomLimitNum = 4;
		}
		else if(currentDistanceToplam > 16 && zomLimitNum == 4){
			zombieController.SendMessage("setZomLimitNum",5,SendMessageOptions.DontRequireReceiver);
			zomLimitNum = 5;
		}
		else if(currentDistanceToplam > 25 && zomLimitNum == 5){
			zombieController.SendMessage("setZomLimitNum",6,SendMessageOptions.DontRequireReceiver);
			zomLimitNum = 6;
		}
		else if(currentDistanceToplam > 38 && zomLimitNum == 6){
			zombieController.SendMessage("setZomLimitNum",7,SendMessageOptions.DontRequireReceiver);
			zomLimitNum = 7;
		}
		else if(currentDistanceToplam > 51 && zomLimitNum == 7){
			zombieController.SendMessage("setZomLimitNum",8,SendMessageOptions.DontRequireReceiver);
			zomLimitNum = 8;
		}
		
		
		// Same exact-match ladder for the strength level, from 2 up to 20. Most steps send
		// setZombieToStronger to the zombie controller and setToStronger to the environment
		// controller; the steps from 5 and from 13 send only setZombieToFaster.
		if(currentDistanceToplam > 10 && zomLimitZorlukSeviyeNum == 2){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 3;
		}
		else if(currentDistanceToplam > 16 && zomLimitZorlukSeviyeNum == 3){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 4;
		}
		else if(currentDistanceToplam > 19 && zomLimitZorlukSeviyeNum == 4){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 5;
		}
		else if(currentDistanceToplam > 24 && zomLimitZorlukSeviyeNum == 5){
			zombieController.SendMessage("setZombieToFaster",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 6;
		}
		else if(currentDistanceToplam > 28 && zomLimitZorlukSeviyeNum == 6){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 7;
		}
		else if(currentDistanceToplam > 32 && zomLimitZorlukSeviyeNum == 7){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 8;
		}
		else if(currentDistanceToplam > 35 && zomLimitZorlukSeviyeNum == 8){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 9;
		}
		else if(currentDistanceToplam > 38 && zomLimitZorlukSeviyeNum == 9){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 10;
		}
		else if(currentDistanceToplam > 41 && zomLimitZorlukSeviyeNum == 10){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 11;
		}
		else if(currentDistanceToplam > 51 && zomLimitZorlukSeviyeNum == 11){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 12;
		}
		else if(currentDistanceToplam > 57 && zomLimitZorlukSeviyeNum == 12){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 13;
		}
		else if(currentDistanceToplam > 18 && zomLimitZorlukSeviyeNum == 13){
			zombieController.SendMessage("setZombieToFaster",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 14;
		}
		else if(currentDistanceToplam > 62 && zomLimitZorlukSeviyeNum == 14){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 15;
		}
		else if(currentDistanceToplam > 69 && zomLimitZorlukSeviyeNum == 15){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 16;
		}
		else if(currentDistanceToplam > 75 && zomLimitZorlukSeviyeNum == 16){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 17;
		}
		else if(currentDistanceToplam > 79 && zomLimitZorlukSeviyeNum == 17){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 18;
		}
		else if(currentDistanceToplam > 82 && zomLimitZorlukSeviyeNum == 18){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 19;
		}
		else if(currentDistanceToplam > 90 && zomLimitZorlukSeviyeNum == 19){
			zombieController.SendMessage("setZombieToStronger",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("setToStronger",SendMessageOptions.DontRequireReceiver);
			zomLimitZorlukSeviyeNum = 20;
		}
		
	}
	
	/// <summary>
	/// Records the end of the run: audio, the ad, saved statistics, the game-over labels and the
	/// panel tweens. In the tutorial nothing is written to PlayerPrefs and the stop messages are
	/// not sent.
	/// </summary>
	void GameOver(){
		isGameOver = true;
		MusicToGameOver();
		admob.SendMessage("AdShow",SendMessageOptions.DontRequireReceiver);
		
		if(!isTutorial){
			// Kills are added to a lifetime total, unlike HighScore and maxDistance, which keep
			// only the best value.
			int totalKillsL = PlayerPrefs.GetInt("totalKills");
			PlayerPrefs.SetInt("totalKills", totalKillZombie + totalKillsL);
		}
		uILabelTotalKillZombie.text = totalKillZombie.ToString();
		uILabelCurrentGolds.text = currentGolds.ToString();
		if(!isTutorial){
			float maxDistance = PlayerPrefs.GetFloat("maxDistance");
			if(maxDistance < currentDistanceToplam){
				PlayerPrefs.SetFloat("maxDistance", currentDistanceToplam);	
			}
			
		}
		// This label shows this run's total including the carried-over distance, while the next
		// label shows only this run's platform travel divided by 100.
		uILabelMaxDistance.text = currentDistanceToplam.ToString("f2");
		uILabelCurrentDistance.text = (movePlatform.transform.position.x/100).ToString("f2");
		uILabelScoreGameOver.text = gameScore.ToString();
		if(!isTutorial){
			int highScore = PlayerPrefs.GetInt("HighScore");
			if(highScore < gameScore){
				PlayerPrefs.SetInt("HighScore",gameScore);
			}
			// Saving the total makes Start's next read continue from here, so distance, and with
			// it difficulty, keeps growing across runs.
			PlayerPrefs.SetFloat("currentDistance",currentDistanceToplam);
			int myTotalGolds = PlayerPrefs.GetInt("myTotalGolds");
			myTotalGolds += currentGolds;
			PlayerPrefs.SetInt("myTotalGolds",myTotalGolds);
			/// Mission set and get
			PlayerPrefs.SetInt("zomLimitZorlukSeviyeNum",zomLimitZorlukSeviyeNum);
			PlayerPrefs.SetInt("zomLimitNum",zomLimitNum);
			// Vehicle counters are added to the stored totals, and only when this run destroyed at
			// least one.
			if(carDesCnt > 0){
				PlayerPrefs.SetInt("carDesCnt", PlayerPrefs.GetInt("carDesCnt") + carDesCnt);
			}
			if(busDesCnt > 0){
				PlayerPrefs.SetInt("busDesCnt", PlayerPrefs.GetInt("busDesCnt") + busDesCnt);
			}
			if(truckDesCnt > 0){
				PlayerPrefs.SetInt("truckDesCnt", PlayerPrefs.GetInt("truckDesCnt") + truckDesCnt);
			}
			/// Sending stop command to zombie and environment controller
			zombieController.SendMessage("GameOver",SendMessageOptions.DontRequireReceiver);
			myEnviromentController.SendMessage("GameOver",SendMessageOptions.DontRequireReceiver);
		}
		
		// Simulates a click on the matching game-over button, which opens the tutorial variant
		// when isTutorial is set.
		if(!isTutorial){
			uIButtonGameOver.SendMessage("OnClick",SendMessageOptions.DontRequireReceiver);
		}
		else{
			uIButtonTutGameOver.SendMessage("OnClick",SendMessageOptions.DontRequireReceiver);
		}
		// Enables every configured game-over tween; the array must hold no empty entries.
		for(int i=0 ; i<gameoverTweenValues.Length ; i++){
			gameoverTweenValues[i].enabled = true;	
		}
	}
	
	/// <summary>
	/// true moves the scene down to local y -20.8 and false brings it back to y -1, each over 1 s.
	/// Going underground stops rain, forces movement to the right with the arrow buttons hidden,
	/// adds 2 to the player's speed and switches to the zombie music. Leaving restores all of this
	/// and restarts the rain timer.
	/// </summary>
	void YerAltinaMi(bool bl){
		if(bl){
			iTween.MoveTo(moveGameObj.gameObject, iTween.Hash("y",-20.8f,"time",1,"easeType",iTween.EaseType.easeOutQuart,"islocal",true));
			isYerAltinda = true;
			countYerAltinda++;
			playerControl.SendMessage("setRainAnim",false,SendMessageOptions.DontRequireReceiver);
			playerControl.SendMessage("AreaBackEnemies",SendMessageOptions.DontRequireReceiver);
			checkRain = false;
			particleSystemRain.Stop();
			// way 1 is the only direction in which Update advances the platform and calls
			// CheckRoadZomConditions.
			playerControl.way = 1;
			yonTuslari[0].SetActive(false);
			yonTuslari[1].SetActive(false);
			playerControl.speed = playerControl.orjSpeed + 2;
			MusicPlayerToZombie();
			
			tmpposYerAlti = 0;
		}
		else{
			iTween.MoveTo(moveGameObj.gameObject, iTween.Hash("y",-1,"time",1,"easeType",iTween.EaseType.easeOutQuint,"islocal",true));
			isYerAltinda = false;
			lastRainTime = Time.time;
			// way 0 matches neither branch in Update, so scrolling pauses until the player sets a
			// direction.
			playerControl.way = 0;
			yonTuslari[0].SetActive(true);
			yonTuslari[1].SetActive(true);
			yonTuslari[0].collider.enabled = true;
			yonTuslari[1].collider.enabled = true;
			playerControl.speed = playerControl.orjSpeed;
			MusicZombieToPlayer();

			tmpposYerAlti = 0;
		}
	}
	
	/// <summary>
	/// While the run is active: rain every 30 s above ground, the moon drain, a delayed start 1.4 s
	/// after Start, and parallax scrolling in the player's direction. After GameOver only the quit
	/// check runs.
	/// </summary>
	void Update () {
		
		/// esc keys
		if (Input.GetKeyDown(KeyCode.Escape)) { // if back key is pressed
			Application.Quit(); // quit the game
		}
		
		
		if(!isGameOver){
			
			// When the shower's particles have stopped, this resets the player's rain animation
			// and restarts the 30 s interval from the end of the shower.
			if(particleSystemRain.isStopped && checkRain){
				playerControl.SendMessage("setRainAnim",false,SendMessageOptions.DontRequireReceiver);
				lastRainTime = Time.time;
				checkRain = false;
			}
			/// RAIN
			if((Time.time > lastRainTime + 30) && !isYerAltinda){
				particleSystemRain.Play();
				playerControl.SendMessage("setRainAnim",true,SendMessageOptions.DontRequireReceiver);
				lastRainTime = Time.time;
				checkRain = true;
			}
			
			// Drains 0.005 per step with steps at least 0.05 s apart, so a full slider empties in
			// about 200 steps, roughly 10 s. Reaching 0 restores player material 1 and the player
			// music.
			if(isMoonFull && Time.time > lastTime + 0.05f){
				if(uISliderMoon.sliderValue <= 0){
					isMoonFull = false;
					playerControl.SendMessage("changeMaterial",1,SendMessageOptions.DontRequireReceiver);
					MusicZombieToPlayer();
				}
				else
					uISliderMoon.sliderValue -= 0.005f;
				lastTime = Time.time;
			}
			/// Start
			if((Time.time > startTime + 1.4f) && !isStartCheck){
				skyAnim.animation.CrossFade("idle");
				playerControl.isStartGame = true;
				myShakeCamera.SendMessage("ShakeStart",SendMessageOptions.DontRequireReceiver);
				isStartCheck = true;
				playerControl.SendMessage("SemsiyeKapa",SendMessageOptions.DontRequireReceiver);
			}
			if(isStartCheck){
				// Background layers move at fixed speeds of 0.2, 0.7 and 1.5 units per second for
				// the parallax effect, while the platform moves at the player's speed. Only moving
				// right checks progress marks and difficulty.
				if(playerControl.way == 1){
					platforms[0].Translate(new Vector3(0.2f * Time.deltaTime,0,0));
					platforms[1].Translate(new Vector3(0.2f * Time.deltaTime,0,0));
					platforms[2].Translate(new Vector3(0.7f * Time.deltaTime,0,0));
					platforms[3].Translate(new Vector3(0.7f * Time.deltaTime,0,0));
					platforms[6].Translate(new Vector3(1.5f * Time.deltaTime,0,0));
					platforms[7].Translate(new Vector3(1.5f * Time.deltaTime,0,0));
					movePlatform.transform.Translate(new Vector3(playerControl.speed * Time.deltaTime,0,0));
					updateScoreDistance();
					CheckRoadZomConditions();
				}
				// Moving left scrolls the same layers backwards and updates the labels but skips
				// CheckRoadZomConditions, so moving back never triggers or undoes any marks.
				if(playerControl.way == -1){
					platforms[0].Translate(new Vector3(-0.2f * Time.deltaTime,0,0));
					platforms[1].Translate(new Vector3(-0.2f * Time.deltaTime,0,0));
					platforms[2].Translate(new Vector3(-0.7f * Time.deltaTime,0,0));
					platforms[3].Translate(new Vector3(-0.7f * Time.deltaTime,0,0));
					platforms[6].Translate(new Vector3(-1.5f * Time.deltaTime,0,0));
					platforms[7].Translate(new Vector3(-1.5f * Time.deltaTime,0,0));
					movePlatform.transform.Translate(new Vector3(-playerControl.speed * Time.deltaTime,0,0));
					updateScoreDistance();
				}
			}
		}
		else{
			
		}
	}
}
