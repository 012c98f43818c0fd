/*
 * Drives the loaded scene with typed clicks, presses, waits and plugin callbacks, then checks game
 * and menu state, saved prefs and the debug log. Several tests call Restart to prove a value was
 * saved to prefs and read back. Exact log-line counts check how often each plugin call was made.
 */
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the game, run through the example's scene as a player would.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void StartUpLoadsSettingsAdsAndTheMainMenu()
	{
		Load();
		// Each startup step logs once, except the banner preload, which logs twice; the default
		// edition requests no item data.
		Assert.Equal(1, Logged("scene load succcessful"));
		Assert.Equal(Language.English, Settings.currentLanguage);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(2, Logged("[Adunion] preload banner"));
		Assert.Equal(1, Logged("[Appodeal] cache 3"));
		Assert.Equal(1, Logged("[Appodeal] show 1"));
		Assert.Equal(0, Logged("[Amazon] item data com.garrarix.zombiegame.400coins, com.garrarix.zombiegame.1500coins, com.garrarix.zombiegame.5000coins"));
		Assert.True(OnScreen("BtnStart"));
		Assert.Equal(MenuState.MainMenu, MenuManager.currentState);
	}

	[Fact]
	public void MenuButtonsChangeStatesAndPanels()
	{
		Load();
		// The game background stays hidden in the menus and is switched on once play starts.
		GameObject background = Object.FindObjectsOfType<BGControl>()[0].BGSprite;
		Assert.False(background.activeSelf);
		Do("click BtnStart");
		Assert.Equal(GameState.MainMenu, GameManager.currentState);
		Assert.True(OnScreen("BtnBuyGrenade"));
		Assert.False(OnScreen("BtnStart"));
		Do("click BtnResume");
		Assert.Equal(GameState.Playing, GameManager.currentState);
		Assert.True(OnScreen("BtnShoot"));
		Assert.True(background.activeSelf);
		Do("click BtnPause");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(OnScreen("BtnRestart"));
		Do("click BtnSettingsPauseMenu");
		Assert.True(OnScreen("BtnChinese"));
		Do("click BtnBack");
		Assert.Equal(GameState.Pause, GameManager.currentState);
		Assert.Equal(MenuState.PauseMenu, MenuManager.currentState);
		Assert.False(OnScreen("BtnChinese"));
		// Restart from the pause menu ends the run and returns to the weapon menu, not the main
		// menu.
		Do("click BtnResume", "click BtnPause", "click BtnRestart");
		Assert.Equal(GameState.NotStart, GameManager.currentState);
		Assert.Equal(MenuState.WeaponMenu, MenuManager.currentState);
		Do("click BtnBuyCoins");
		Assert.Equal(MenuState.MoreCoinsMenu, MenuManager.currentState);
		Assert.NotEqual(GameObject.Find("BtnIAP1").transform.position, GameObject.Find("BtnIAP2").transform.position);
		Do("click BtnBack", "click BtnMainMenu");
		Assert.Equal(GameState.NotStart, GameManager.currentState);
		Assert.True(OnScreen("BtnStart"));
		// From the main menu, BtnMoreCoins pauses the game and opens the coin shop.
		Do("click BtnMoreCoins");
		Assert.Equal(GameState.Pause, GameManager.currentState);
		Assert.True(OnScreen("BtnIAP3"));
		// Yes returns to the coin shop and clears MoreCoinsPrompt; after a restart, BtnNo also
		// clears it and leaves the main menu.
		Do("click BtnBack", "click BtnYes");
		Assert.Equal(MenuState.MoreCoinsMenu, MenuManager.currentState);
		Assert.Null(GameObject.Find("MoreCoinsPrompt"));
		Restart();
		Do("click BtnNo");
		Assert.Null(GameObject.Find("MoreCoinsPrompt"));
		Assert.Equal(MenuState.MainMenu, MenuManager.currentState);
	}

	[Fact]
	public void LanguageButtonsRelabelAndAreRemembered()
	{
		Load();
		// The language switch relabels buttons at once, and the restart shows it is saved and
		// reapplied.
		Do("click BtnSettings", "click BtnChinese");
		Assert.Equal("返回", Label("BtnBack"));
		Assert.Equal("开始", Label("BtnStart"));
		Restart();
		Assert.Equal(Language.Chinese, Settings.currentLanguage);
		Assert.Equal("开始", Label("BtnStart"));
		Do("click BtnSettings", "click BtnEnglish");
		Assert.Equal("Start", Label("BtnStart"));
	}

	[Fact]
	public void SoundSettingIsAppliedAndReloaded()
	{
		Load();
		// The volume is set back to 1 by hand, so the zero seen after the restart can only come
		// from the saved setting.
		Settings.SetSoundOn(false);
		Assert.Equal(0f, AudioListener.volume);
		AudioListener.volume = 1f;
		Restart();
		Assert.False(Settings.SoundOn);
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void ShopTradesCoinsForStockThatSurvivesARestart()
	{
		Load();
		// With no coins, the grenade purchase leaves the count at its starting 3.
		Do("click BtnStart", "click BtnBuyGrenade");
		Assert.Equal(3, DataManager.grenadeCount);
		// Of 250 coins, one grenade and two bullet packs cost 200, leaving 50; the restart proves
		// coins and stock were saved.
		DataManager.AddCoin(250);
		Do("click BtnBuyGrenade", "click BtnBuyBullet", "click BtnBuyBullet");
		Assert.Equal(4, DataManager.grenadeCount);
		Assert.Equal(120, DataManager.bulletCount);
		Assert.Equal("50", Label("LabelCoin"));
		Restart();
		Assert.Equal(50, DataManager.coins);
		Assert.Equal(4, DataManager.grenadeCount);
		Assert.Equal(120, DataManager.bulletCount);
	}

	[Fact]
	public void ShootReloadAndGrenadeControls()
	{
		Load();
		Do("click BtnStart", "click BtnResume", "press BtnShoot", "release BtnShoot");
		// One press and release fires a short burst leaving 20 to 26 rounds; the wait proves
		// firing stops on release.
		int left = GunManager.myGun.bulletsInMagazine;
		Assert.InRange(left, 20, 26);
		Do("wait 1");
		Assert.Equal(left, GunManager.myGun.bulletsInMagazine);
		// Reload moves only the missing rounds from the 90 in reserve: with 24 left, 6 move and 84
		// remain.
		Do("click BtnReload");
		Assert.Equal(30, GunManager.myGun.bulletsInMagazine);
		Assert.Equal(90 - (30 - left), DataManager.bulletCount);
		GunManager.myGun.bulletsInMagazine = 0;
		Do("press BtnShoot");
		Assert.True(AudioController.IsPlaying("Gun_Empty"));
		// A throw spends one grenade and launches it at speed 100 with spin; no refill hint shows
		// while grenades remain.
		Do("release BtnShoot", "click BtnGrenade");
		Assert.Equal(2, DataManager.grenadeCount);
		Assert.Equal(1, DataManager.usedGrenadeCount);
		Rigidbody grenade = GameObject.Find("Grenade(Clone)").GetComponent<Rigidbody>();
		Assert.Equal(100f, grenade.velocity.magnitude, 3);
		Assert.NotEqual(Vector3.zero, grenade.angularVelocity);
		Assert.False(GameObject.Find("AddGrenadeHint"));
	}

	[Fact]
	public void TouchManagerTracksTheMouseOffDevice()
	{
		// On a non-mobile platform the touch manager follows the mouse.
		Application.platform = RuntimePlatform.LinuxPlayer;
		new GameObject("TouchManager").AddComponent<TouchManager>();
		Input.mouseHeld = true;
		Input.mousePosition = new Vector3(100, 100, 0);
		Host.Frame();
		Assert.Equal(TouchManager.MyTouchPhase.BEGAN, TouchManager.myTouch.touchPhase);
		// A 10-pixel move right gives delta (10, 0, 0) and a right swipe; the next frame still
		// reports the moved phase with positive velocity.
		Input.mousePosition = new Vector3(110, 100, 0);
		Host.Frame();
		Assert.Equal(TouchManager.SwipeDirection.RIGHT, TouchManager.myTouch.currentSwipeDirection);
		Assert.Equal(new Vector3(10, 0, 0), TouchManager.myTouch.deltaTouchPosition);
		Host.Frame();
		Assert.Equal(TouchManager.MyTouchPhase.MOVED, TouchManager.myTouch.touchPhase);
		Assert.True(TouchManager.myTouch.screenVelocity > 0);
		// Releasing after a 10-pixel drag counts as a click.
		Input.mouseHeld = false;
		Host.Frame();
		Assert.Equal(TouchManager.MyTouchPhase.ENDED, TouchManager.myTouch.touchPhase);
		Assert.True(TouchManager.myTouch.clicked);
		Assert.Equal(1, TouchManager.touchCount);
	}

	[Fact]
	public void GameOverShowsTheBannerReportsAndSwitchesMusic()
	{
		Load();
		// After about two seconds of play, game over reports one time between 2 and 3 seconds and
		// swaps play music for menu music.
		Leaderboard.Init();
		Do("click BtnStart", "click BtnResume", "wait 2");
		AudioController.Play("Ambient");
		AudioController.Play("Music_Playing");
		GameManager.EnterGameState(GameState.Over);
		Assert.True(AD.bannerShowed);
		Assert.InRange(Leaderboard.scores[Leaderboards.EndlessSurvivalTime].Single(), 2f, 3f);
		Assert.False(AudioController.IsPlaying("Ambient"));
		Assert.False(AudioController.IsPlaying("Music_Playing"));
		Assert.True(AudioController.IsPlaying("Music_Menu"));
	}

	[Fact]
	public void LeaderboardButtonSignsInThenReportsAndShows()
	{
		Load();
		// The first click only signs in; the second reports one score and shows the board.
		Do("click BtnLeaderboard");
		Assert.True(Leaderboard.IsLoggedIn());
		Assert.False(Leaderboard.scores.ContainsKey(Leaderboards.EndlessSurvivalTime));
		Do("click BtnLeaderboard");
		Assert.Single(Leaderboard.scores[Leaderboards.EndlessSurvivalTime]);
		Assert.Equal(1, Logged("[Leaderboard] show EndlessSurvivalTime: best 0"));
	}

	[Fact]
	public void AdsFollowTheEditionAndRemovedAds()
	{
		// This edition creates the banner once; showing then hiding it logs the hide call with
		// False, then True.
		Load(Version.Original);
		Assert.Equal(1, Logged("[AdMob] create BANNER TOP_CENTER"));
		AD.ShowADBanner();
		AD.HideADBanner();
		Assert.Equal(1, Logged("[AdMob] hide banner False"));
		Assert.Equal(1, Logged("[AdMob] hide banner True"));
		// Each full-screen ad callback logs one analytics event.
		GameObject.Find("AD").GetComponent<AD>().HandleDidFailToLoad("none");
		GameObject.Find("AD").GetComponent<AD>().HandleDidCacheInterstitial();
		Assert.Equal(1, Logged("[GA] design AD:AppSponsor_Failed"));
		Assert.Equal(1, Logged("[GA] design AD:AppSponsor_Successed"));
		// With RemoveAD saved, the banner is still created, but showing it does nothing.
		PlayerPrefs.SetInt("RemoveAD", 1);
		Restart();
		Assert.Equal(1, Logged("[AdMob] create BANNER TOP_CENTER"));
		AD.ShowADBanner();
		Assert.False(AD.bannerShowed);
	}

	[Fact]
	public void BuyingCoinsAsksTheStoreWhichAnswersUnpaid()
	{
		Load(Version.Original);
		Do("click BtnMoreCoins", "click BtnBuyCoinsByMoney2");
		Assert.Equal(1, Logged("[Google Play] purchase com.garrarix.zombiegame.1500coins"));
		Assert.Equal("Purchasing Failed!", EtceteraAndroid.alert[0]);
		Do("answer OK", "click BtnIAP1");
		Assert.Equal(1, Logged("[Google Play] purchase com.garrarix.zombiegame.400coins"));
		Assert.Equal(1, Logged("[GA] design IAP:Click Button0"));
		Assert.Equal(0, DataManager.coins);
		// Cancel only raises an alert; success for the first product adds 400 coins without
		// removing ads.
		IABAndroidManager.purchaseCancelled(StoreKit.productIDs[0], "");
		Assert.Equal("Purchasing Canceled!", EtceteraAndroid.alert[0]);
		IABAndroidManager.purchaseSucceeded(StoreKit.productIDs[0], "");
		Assert.Equal(400, DataManager.coins);
		Assert.False(AD.removeAD);
		Application.Quit();
		Assert.Equal(1, Logged("[Google Play] billing stopped"));
	}

	[Fact]
	public void FreeCoinsFromTapjoyAndAdColony()
	{
		Load();
		// Offers pay nothing on the click; points are moved into coins and reset when the app
		// pauses.
		Do("click BtnFreeCoins");
		Assert.Equal(1, Logged("[Tapjoy] show offers"));
		Assert.Equal(0, DataManager.coins);
		Assert.Null(EtceteraAndroid.alert);
		TapjoyAndroid.points = 50;
		Host.Broadcast("OnApplicationPause", true);
		Assert.Equal(50, DataManager.coins);
		Assert.Equal(0, TapjoyAndroid.points);
		Assert.Equal("Get Free Coins", EtceteraAndroid.alert[0]);
		// Only a successful video reward pays: 50 plus 30 gives 80.
		AdColony.V4VCResult(true, "zone", 30);
		AdColony.V4VCResult(false, "zone", 30);
		Assert.Equal(80, DataManager.coins);
	}

	[Fact]
	public void SocialRewardsGiveCoins()
	{
		Load();
		Assert.Null(GameObject.Find("BtnRateUs"));
		Assert.Null(GameObject.Find("BtnTweet"));
		// The like pays 100 coins and is saved at once; its alert and the button's removal come a
		// second later.
		Do("click BtnFacebookLike");
		Assert.Equal(100, DataManager.coins);
		Assert.Equal(1, PlayerPrefs.GetInt("FacebookLike"));
		Assert.Equal(1, Logged("Open URL: http://www.facebook.com/zombiehellld"));
		Assert.Null(EtceteraAndroid.alert);
		Do("wait 1");
		Assert.Equal("Get Free Coins", EtceteraAndroid.alert[0]);
		Assert.Null(GameObject.Find("BtnFacebookLike"));
		// Twitter login plus submitted tweet text pays 200 more, making 300.
		TwitterManager.loginSucceeded("player");
		EtceteraAndroidManager.promptFinishedWithText("tweet");
		Assert.Equal(300, DataManager.coins);
		// The daily reward pays once: two clicks add 100.
		Do("click BtnDailyReward", "click BtnDailyReward");
		Assert.Equal(400, DataManager.coins);
	}

	[Fact]
	public void LinksOpenTheEditionsPages()
	{
		Load();
		Do("click BtnMoreGame", "click BtnSuperGolf");
		Assert.Equal(1, Debug.lines.Count(l => l.StartsWith("Open URL")));
		Assert.Equal(1, Logged("Open URL: https://play.google.com/store/apps/details?id=com.selnetixgames.zombiehell2"));
		// The edition is read at click time, so changing it without reloading sends BtnMoreGame
		// elsewhere.
		AD.adVersion = Version.Original;
		Do("click BtnMoreGame");
		Assert.Equal(1, Logged("Open URL: https://play.google.com/store/apps/developer?id=Selnetix+Games"));
	}

	[Fact]
	public void ExitAsksAndQuitsOnlyOnYes()
	{
		Load();
		Do("click BtnExitGame");
		Assert.Equal(new[] { "Quit Game", "Do you want to quit Game?", "Yes", "No" }, EtceteraAndroid.alert);
		Do("answer No", "wait 1");
		Assert.False(Application.quitRequested);
		Do("click BtnExitGame", "answer Yes");
		Assert.True(Application.quitRequested);
		// The quit flags are cleared by hand, as the base constructor runs only once per test.
		Application.quitRequested = ExitGame.timetoquit = false;
		Restart();
		Do("click BtnNoAtWelcome");
		Assert.True(Application.quitRequested);
		Assert.Equal(1, Logged("[GA] design Agreement:No"));
	}

	[Fact]
	public void SceneHelpers()
	{
		// Helpers are tested on bare objects without the scene; after one frame the camera moves
		// from (0, 2, 4) to (3, 2, 4).
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 2, 4);
		LookatCamera looker = new GameObject("Looker").AddComponent<LookatCamera>();
		ConstrainSimple follower = new GameObject("Follower").AddComponent<ConstrainSimple>();
		follower.target = camera.transform;
		AutoDestroy shortLived = new GameObject("Shell").AddComponent<AutoDestroy>();
		ShowFPS fps = new GameObject("FPS").AddComponent<ShowFPS>();
		fps.refreshRate = 0.02f;
		GameObject sprite = new GameObject("Crosshair");
		sprite.AddComponent<UISprite>();
		sprite.AddComponent<CrosshairControl>();
		Host.Frame();
		camera.transform.position = new Vector3(3, 2, 4);
		Host.Wait(2f);
		// The looker at the origin faces the camera; the follower copies its x and z but keeps y
		// at 0.
		Assert.Equal(new Vector3(3, 2, 4).normalized, looker.transform.forward);
		Assert.Equal(new Vector3(3, 0, 4), follower.transform.position);
		Assert.False(shortLived);
		// The number after the FPS label's first five characters must be 59 or 60.
		Assert.InRange(int.Parse(GUILayout.labels.Single().Substring(5)), 59, 60);
		CrosshairControl.SetRed();
		Assert.Equal(Color.red, sprite.GetComponent<UISprite>().color);
		CrosshairControl.SetGreen();
		Assert.False(CrosshairControl.isRed);

		GameObject blood = new GameObject("Blood");
		blood.AddComponent<UISprite>();
		ScreenBloodSplatter splatter = new GameObject("Splatter").AddComponent<ScreenBloodSplatter>();
		splatter.bloodSprite = blood;
		// A spawned splatter fades its blood sprite to transparent within half a second;
		// despawning removes the fade tween.
		splatter.gameObject.SendMessage("OnSpawned");
		Host.Wait(0.5f);
		Assert.Equal(0f, blood.GetComponent<UISprite>().color.a);
		splatter.gameObject.SendMessage("OnDespawned");
		Host.Frame();
		Assert.Null(blood.GetComponent<TweenAlpha>());

		GameObject kept = new GameObject("Kept");
		kept.SetActive(false);
		kept.AddComponent<PlatformControl>().Android = true;
		kept.SetActive(true);
		// With the Android flag set and DoNotDestroy added, the object must still exist after a
		// frame.
		kept.AddComponent<DoNotDestroy>();
		Host.Frame();
		Assert.True(kept);
	}
}
