using UnityEngine;

public class BtnSuperGolf : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Hidden in the QuataNex edition.
		if(AD.adVersion == Version.QuataNex)
		{
			Destroy(gameObject);
		}
	}
	
	void OnClick()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.selnetixgames.zombiehell2");
	}
}
