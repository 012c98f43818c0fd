/*
 * On click, spawns a grenade through GrenadeSpawner.
 */
using UnityEngine;

public class BtnGrenade : MonoBehaviour {

	void OnClick()
	{
		GrenadeSpawner.Spawn();
	}
}
