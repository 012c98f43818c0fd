/*
 * Keeps GunManager's gun firing while pressed and stops it on release.
 */
using UnityEngine;

public class BtnShoot : MonoBehaviour {

	void OnPress(bool pressed)
	{
		if(pressed)
		{
			print("pressed");
			GunManager.myGun.continusFire = true;
		}
		else
			GunManager.myGun.continusFire = false;
	}
}
