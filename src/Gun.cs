using UnityEngine;

/// <summary>
/// While continusFire is on during play, fires one bullet from the magazine every fireInterval
/// seconds, or clicks empty; Reload refills the magazine from the reserve.
/// </summary>
public class Gun : MonoBehaviour {
	public bool continusFire;
	public int magazineSize = 30;
	public int bulletsInMagazine = 30;
	public float fireInterval = 0.1f;
	float fireTimer;

	void Update()
	{
		if(continusFire && GameManager.currentState == GameState.Playing)
		{
			fireTimer -= Time.deltaTime;
			if(fireTimer <= 0)
			{
				fireTimer += fireInterval;
				Fire();
			}
		}
		else
			fireTimer = 0;
	}

	void Fire()
	{
		if(bulletsInMagazine > 0)
		{
			bulletsInMagazine--;
			AudioController.Play("Gun_Fire");
		}
		else
			AudioController.Play("Gun_Empty");
	}

	public void Reload()
	{
		int bullets = Mathf.Min(magazineSize - bulletsInMagazine, DataManager.bulletCount);
		bulletsInMagazine += bullets;
		DataManager.bulletCount -= bullets;
		DataManager.Save();
	}
}
