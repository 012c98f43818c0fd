/*
 * On click, reloads the gun currently held by GunManager.
 */
using UnityEngine;

public class BtnReload : MonoBehaviour {
	Gun myGun;
	void Start () 
	{
		myGun = GameObject.FindGameObjectWithTag("Gun").GetComponent<Gun>();
	}
	

	void OnClick()
	{
		GunManager.myGun.Reload();
	}

}
