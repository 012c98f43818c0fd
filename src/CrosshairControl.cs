/*
 * Lets any code tint the crosshair red or green through static calls; Start must have run first so
 * the sprite is stored.
 */
using UnityEngine;

public class CrosshairControl : MonoBehaviour {
	static UISprite mySprite = null;
	public static bool isRed = false;
	
	void Start () 
	{
		mySprite = GetComponent<UISprite>();
	}
	

	public static void SetRed()
	{
			mySprite.color = Color.red;
			isRed = true;
	}
	
	public static void SetGreen()
	{
			mySprite.color = Color.green;
			isRed = false;
	}
}
