/*
 * Keeps its object only when the Android flag is set and the app runs on Android; otherwise Awake
 * destroys it.
 */
using UnityEngine;

public class PlatformControl : MonoBehaviour
{
	public bool Android = false;
	public bool iOS = false;
	public bool Linux = false;
	public bool NACL = false;
	public bool Mac = false;
	
	// Use this for initialization
	void Awake () {
		if(Android && Application.platform == RuntimePlatform.Android)
		{
			return;
		}
		
		Destroy(gameObject);
	}
}
