using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the game's scene as Unity loads one: every object made under an inactive root, its
/// fields set, then the root activated.
/// </summary>
public static class Scene
{
	static Transform root;

	public static void Load()
	{
		root = new GameObject("Scene").transform;
		root.gameObject.SetActive(false);

		Add<Settings>("Settings", root);
		Add<AD>("AD", root);
		Add<Initialize>("Initialize", root);
		Add<InitializeAmazon>("InitializeAmazon", root);
		Add<FirstStartAD>("FirstStartAD", root);
		Add<StoreKit>("StoreKit", root);
		Add<Twitter>("Twitter", root);
		Add<OverState>("OverState", root);
		Add<DoNotDestroy>("DoNotDestroy", root);
		Add<test>("test", root);
		Add<TouchManager>("TouchManager", root);
		Add<ShowFPS>("ShowFPS", root);
		Add<GameManager>("GameManager", root);
		Add<DataManager>("DataManager", root);
		Add<IAPManager>("IAPManager", root);

		Transform camera = Make("Main Camera", root).transform;
		camera.position = new Vector3(0, 1, -10);
		Add<LookatCamera>("Zombie", root).transform.position = new Vector3(0, 0, 10);
		Add<ConstrainSimple>("PlayerShadow", root).target = camera;

		GameObject gun = Make("Gun", root);
		gun.tag = "Gun";
		gun.AddComponent<Gun>();
		gun.AddComponent<GunManager>();
		gun.AddComponent<UISprite>();
		gun.AddComponent<CrosshairControl>();

		GameObject grenade = new GameObject("Grenade");
		grenade.SetActive(false);
		grenade.AddComponent<Rigidbody>();
		grenade.AddComponent<AutoDestroy>();
		GrenadeSpawner spawner = Add<GrenadeSpawner>("GrenadeSpawner", root);
		spawner.transform.position = camera.position;
		spawner.grenade = grenade.transform;

		Add<BGControl>("BGControl", root).BGSprite = Add<UISprite>("Background", root).gameObject;
		Add<LabelCoin>("LabelCoin", root).gameObject.AddComponent<UILabel>();

		Transform main = Panel("MainMenu", UIMoveStyle.FlyInOut, UIMoveDirection.Left);
		Button<BtnStart>(main, "Start");
		Button<BtnSettings>(main, "Settings");
		Button<BtnMoreCoins>(main, "MoreCoins");
		Button<BtnLeaderboard>(main, "Leaderboard");
		Button<BtnMoreGame>(main, "MoreGames");
		Button<BtnSuperGolf>(main, "SuperGolf");
		Button<BtnFacebookLike>(main, "FacebookLike");
		Button<BtnRateUs>(main, "RateUs");
		Button<BtnTweet>(main, "Tweet");
		Button<BtnDailyReward>(main, "DailyReward");
		Button<BtnFreeCoins>(main, "FreeCoins");
		Button<BtnExitGame>(main, "Exit");
		GameObject prompt = Make("MoreCoinsPrompt", main, "MoreCoinsPrompt");
		Button<BtnYes>(prompt.transform, "Yes").panel = prompt;
		Button<BtnNo>(prompt.transform, "No").panel = prompt;

		Transform weapon = Panel("WeaponMenu", UIMoveStyle.FlyInOut, UIMoveDirection.Right);
		Button<BtnBuyBullet>(weapon, "BuyBullet");
		Button<BtnBuyGrenade>(weapon, "BuyGrenade");
		BtnBuyCoins buyCoins = Button<BtnBuyCoins>(weapon, "BuyCoins");
		Button<BtnResume>(weapon, "Play");
		Button<BtnMainMenu>(weapon, "MainMenu");

		Transform playing = Panel("GamePlayingMenu", UIMoveStyle.OnOff, UIMoveDirection.Up);
		Button<BtnShoot>(playing, "Shoot");
		Button<BtnReload>(playing, "Reload");
		Button<BtnGrenade>(playing, "Grenade");
		Button<BtnPause>(playing, "Pause");
		GameObject hint = Make("AddGrenadeHint", playing, "AddGrenadeHint");
		hint.SetActive(false);
		Add<Display>("Display", root).addGrenadeHint = hint;

		Transform pause = Panel("PauseMenu", UIMoveStyle.OnOff, UIMoveDirection.Up);
		Button<BtnResume>(pause, "Resume");
		Button<BtnRestart>(pause, "Restart");
		Button<BtnSettingsPauseMenu>(pause, "Settings");
		Button<BtnMainMenu>(pause, "MainMenu");

		Transform settings = Panel("SettingsMenu", UIMoveStyle.FlyInOut, UIMoveDirection.Up);
		Button<BtnEnglish>(settings, "English");
		Button<BtnChinese>(settings, "Chinese");
		Button<BtnBack>(settings, "Back");

		Transform moreCoins = Panel("MoreCoinsMenu", UIMoveStyle.OnOff, UIMoveDirection.Up);
		buyCoins.grid = Add<UIGrid>("Grid", moreCoins);
		string[] packs = { "Coins400", "Coins1500", "Coins5000" };
		for (int i = 0; i < 3; i++)
		{
			Button<BtnIAP>(buyCoins.grid.transform, packs[i], "BtnIAP" + (i + 1)).productID = (IAP_PRODUCT)i;
			Button<BtnBuyCoinsByMoney>(buyCoins.grid.transform, packs[i], "BtnBuyCoinsByMoney" + (i + 1)).productID = StoreKit.productIDs[i];
		}
		Button<BtnBack>(moreCoins, "Back");

		Add<MenuManager>("MenuManager", root).panels = new[] { main, weapon, playing, pause, settings, moreCoins }.Select(p => p.GetComponent<UIElementControl>()).ToArray();

		Transform welcome = Make("Welcome", root, "TitleWelcome").transform;
		Button<BtnNoAtWelcome>(welcome, "No");

		root.gameObject.SetActive(true);
	}

	/// <summary>
	/// On screen: active in the hierarchy and not flown out of view.
	/// </summary>
	public static bool Visible(GameObject go)
	{
		Vector3 p = go.transform.position;
		return go.activeInHierarchy && Mathf.Abs(p.x) < 1f && Mathf.Abs(p.y) < 1f;
	}

	static Transform Panel(string name, UIMoveStyle style, UIMoveDirection direction)
	{
		UIElementControl panel = Add<UIElementControl>(name, root);
		panel.moveStyle = style;
		panel.direction = direction;
		panel.showTime = 0.3f;
		panel.gameObject.SetActive(style == UIMoveStyle.FlyInOut);
		Make(name + "Title", panel.transform, "Title" + name);
		return panel.transform;
	}

	static T Button<T>(Transform panel, string textKey, string name = null) where T : MonoBehaviour, new()
	{
		return Add<T>(name ?? typeof(T).Name, panel, textKey);
	}

	static T Add<T>(string name, Transform parent, string textKey = null) where T : Component, new()
	{
		return Make(name, parent, textKey).AddComponent<T>();
	}

	static GameObject Make(string name, Transform parent, string textKey = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		if (textKey != null)
		{
			go.AddComponent<UILabel>();
			go.AddComponent<ShowText>().textKey = textKey;
		}
		return go;
	}
}
