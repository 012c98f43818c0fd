/*
 * On spawn, fades the blood sprite from opaque to clear over 0.4 seconds; on despawn, removes that
 * tween so the next spawn adds a fresh one.
 */
using UnityEngine;

public class ScreenBloodSplatter : MonoBehaviour {
	public GameObject bloodSprite;
	void OnSpawned()
	{
		TweenAlpha ta = bloodSprite.AddComponent<TweenAlpha>();
		ta.alpha = 1f;
		ta.duration = 0.4f;
		ta.to = 0;
		
		
	}
	
	void OnDespawned()
	{
		TweenAlpha ta = bloodSprite.GetComponent<TweenAlpha>();
		if(ta)
		Destroy(ta);
	}
}
