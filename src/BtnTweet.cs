/*
 * Destroys its own game object on start, so its click handler does nothing.
 */
using UnityEngine;
using Prime31;

public class BtnTweet : MonoBehaviour {
	
	void Start(){
		Destroy(gameObject);
	}

	
	void OnClick(){
	}
}
