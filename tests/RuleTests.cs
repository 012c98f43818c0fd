/*
 * Checks the branches behind the job tests: edition-specific buttons and store, the full-screen ad
 * gates, menu return paths, language detection, arcade scoring, the last grenade, swipe direction,
 * click distance and the finger limit.
 */
using System.Globalization;
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches the jobs rest on.
/// </summary>
public class RuleTests : GameTest
{
	[Fact]
	public void EditionsRemoveTheirButtonsAndPickTheirStore()
	{
		Load(Version.QuataNex);
		Assert.Null(GameObject.Find("BtnLeaderboard"));
		Assert.Null(GameObject.Find("BtnSuperGolf"));
		Assert.Null(GameObject.Find("BtnIAP1"));
		Assert.Null(GameObject.Find("BtnBuyCoinsByMoney1"));
		// The log is cleared by hand so the counts below see only the second load.
		Host.UnloadScene();
		Debug.lines.Clear();
		Load(Version.Amazon);
		Assert.Null(GameObject.Find("BtnFreeCoins"));
		// This edition drops free coins, initialises ads twice, and sends item requests and
		// purchases to its own store.
		Assert.Equal(2, Logged("[AdMob] init"));
		Assert.Equal(1, Logged("[Amazon] item data " + string.Join(", ", StoreKit.productIDs)));
		Do("click BtnMoreCoins", "click BtnIAP3", "answer OK", "click BtnBuyCoinsByMoney2");
		Assert.Equal(1, Logged("[Amazon] purchase " + StoreKit.productIDs[2]));
		Assert.Equal(1, Logged("[Amazon] purchase " + StoreKit.productIDs[1]));
		Assert.Equal(0, Debug.lines.Count(l => l.StartsWith("[Google Play] purchase")));
		AD.ShowADBanner();
		// The third product pays 5000 coins and removes ads at once, hiding the banner and saving
		// the choice.
		AmazonIAPManager.purchaseSuccessful(new AmazonReceipt { sku = StoreKit.productIDs[2] });
		Assert.Equal(5000, DataManager.coins);
		Assert.True(AD.removeAD);
		Assert.False(AD.bannerShowed);
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveAD"));
		Assert.Equal("Purchasing Successful!", EtceteraAndroid.alert[0]);
	}

	[Fact]
	public void FullScreenAdWaitsItsIntervalOnAndroidWithAds()
	{
		// After 16 seconds the first ad shows and an immediate repeat is skipped; 15.1 seconds
		// later an iPhone platform or removed ads still block it.
		Host.Wait(16f);
		AD.ShowFullScreenAD();
		AD.ShowFullScreenAD();
		Assert.Equal(1, Logged("[Appodeal] show 1"));
		Host.Wait(15.1f);
		Application.platform = RuntimePlatform.IPhonePlayer;
		AD.ShowFullScreenAD();
		Application.platform = RuntimePlatform.Android;
		AD.removeAD = true;
		AD.ShowFullScreenAD();
		Assert.Equal(1, Logged("[Appodeal] show 1"));
		AD.removeAD = false;
		AD.ShowFullScreenAD();
		Assert.Equal(2, Logged("[Appodeal] show 1"));
	}

	[Fact]
	public void BackFromMainMenuSettingsRestoresTheMainMenu()
	{
		Load();
		Do("click BtnSettings", "click BtnBack");
		Assert.Equal(GameState.MainMenu, GameManager.currentState);
		Assert.Equal(MenuState.MainMenu, MenuManager.currentState);
		Assert.True(OnScreen("BtnStart"));
	}

	[Theory]
	[InlineData("zh-CN", Language.Chinese)]
	[InlineData("fr-FR", Language.English)]
	public void FirstStartTakesTheMachinesLanguage(string culture, Language language)
	{
		// A Chinese culture starts in Chinese, French falls back to English, and the choice is
		// saved as its enum value.
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		Load();
		Assert.Equal(language, Settings.currentLanguage);
		Assert.Equal((int)language, PlayerPrefs.GetInt("Language"));
	}

	[Fact]
	public void ArcadeReportsToItsOwnBoard()
	{
		Load();
		Leaderboard.Init();
		// In arcade mode both the game-over report and the click add to the arcade board only.
		DataManager.mode = GameMode.Arcade;
		GameManager.EnterGameState(GameState.Over);
		Do("click BtnLeaderboard");
		Assert.Equal(2, Leaderboard.scores[Leaderboards.ArcadeSurvivalTime].Count);
		Assert.False(Leaderboard.scores.ContainsKey(Leaderboards.EndlessSurvivalTime));
	}

	[Fact]
	public void LastGrenadeIsThrownThenNoneAreLeft()
	{
		Load();
		// The last throw shows the refill hint; a second click throws nothing.
		DataManager.grenadeCount = 1;
		Do("click BtnStart", "click BtnResume", "click BtnGrenade");
		Assert.Equal(0, DataManager.grenadeCount);
		Assert.True(GameObject.Find("AddGrenadeHint"));
		Assert.True(AudioController.IsPlaying("Gun_Empty"));
		Do("click BtnGrenade");
		Assert.Equal(0, DataManager.grenadeCount);
		Assert.Equal(1, DataManager.usedGrenadeCount);
		Do("wait 2");
		Assert.Null(GameObject.Find("Grenade(Clone)"));
	}

	[Theory]
	[InlineData(-10, 3, TouchManager.SwipeDirection.LEFT)]
	[InlineData(2, 10, TouchManager.SwipeDirection.UP)]
	[InlineData(2, -10, TouchManager.SwipeDirection.DOWN)]
	[InlineData(5, -5, TouchManager.SwipeDirection.NONE)]
	public void SwipeTakesTheDominantAxis(float x, float y, TouchManager.SwipeDirection direction)
	{
		Application.platform = RuntimePlatform.LinuxPlayer;
		new GameObject("TouchManager").AddComponent<TouchManager>();
		Input.mouseHeld = true;
		Host.Frame();
		// The pointer starts at the origin, so the larger axis decides; equal sizes like (5, -5)
		// give none.
		Input.mousePosition = new Vector3(x, y, 0);
		Host.Frame();
		Assert.Equal(direction, TouchManager.myTouch.currentSwipeDirection);
	}

	[Fact]
	public void ClickStaysWithinThirtyPixelsAndFingersBeyondFiveAreIgnored()
	{
		new GameObject("TouchManager").AddComponent<TouchManager>();
		// A touch ending 31 pixels away is no click, 29 is one; of seven fingers only five are
		// tracked.
		Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
		Host.Frame();
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(31, 0) } };
		Host.Frame();
		Assert.False(TouchManager.myTouch.clicked);
		Input.touches = Enumerable.Range(0, 7).Select(i => new Touch { fingerId = i, phase = TouchPhase.Began, position = new Vector2(i, 0) }).ToArray();
		Host.Frame();
		Assert.Equal(5, TouchManager.touchCount);
		Assert.DoesNotContain(Debug.lines, l => l.StartsWith("Exception"));
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(29, 0) } };
		Host.Frame();
		Assert.True(TouchManager.myTouch.clicked);
	}
}
