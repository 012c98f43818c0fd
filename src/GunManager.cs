using UnityEngine;

/// <summary>
/// Gives the scripts the gun tagged "Gun".
/// </summary>
public class GunManager : MonoBehaviour {
	public static Gun myGun;

	void Awake()
	{
		myGun = GameObject.FindGameObjectWithTag("Gun").GetComponent<Gun>();
	}
}
