using UnityEngine;

public enum GameMode
{
	Endless,
	Arcade
}

/// <summary>
/// The player's coins and stock, loaded when the scene loads and saved whenever they change.
/// </summary>
public class DataManager : MonoBehaviour {
	public static bool debugging = false;
	public static GameMode mode = GameMode.Endless;
	public static int coins;
	public static int grenadeCount;
	/// <summary>
	/// Bullets in reserve, besides those in the gun's magazine.
	/// </summary>
	public static int bulletCount;
	public static int usedGrenadeCount;

	const int grenadePrice = 100;
	const int magazinePrice = 100;
	const int magazineBullets = 30;

	void Awake()
	{
		coins = PlayerPrefs.GetInt("Coins", 0);
		grenadeCount = PlayerPrefs.GetInt("GrenadeCount", 3);
		bulletCount = PlayerPrefs.GetInt("BulletCount", 90);
		usedGrenadeCount = PlayerPrefs.GetInt("UsedGrenadeCount", 0);
	}

	public static void Save()
	{
		PlayerPrefs.SetInt("Coins", coins);
		PlayerPrefs.SetInt("GrenadeCount", grenadeCount);
		PlayerPrefs.SetInt("BulletCount", bulletCount);
		PlayerPrefs.SetInt("UsedGrenadeCount", usedGrenadeCount);
	}

	public static void AddCoin(int count)
	{
		coins += count;
		Save();
	}

	public static void AddUsedGrenade(int count)
	{
		usedGrenadeCount += count;
		Save();
	}

	/// <summary>
	/// Takes the price from the coins, or nothing when there are too few.
	/// </summary>
	static bool Spend(int price)
	{
		if(coins < price)
			return false;
		coins -= price;
		return true;
	}

	public static void BuyGrenade(int count)
	{
		if(!Spend(count * grenadePrice))
			return;
		grenadeCount += count;
		Save();
	}

	/// <summary>
	/// Buys magazines of bullets for the reserve.
	/// </summary>
	public static void BuyBullet(int count)
	{
		if(!Spend(count * magazinePrice))
			return;
		bulletCount += count * magazineBullets;
		Save();
	}
}
