/*
 * Turns this object each frame so its forward axis points toward the object named Main Camera.
 */
using UnityEngine;

public class LookatCamera : MonoBehaviour {
	//target will face the camera 
	private Transform myCamera;
	Transform myTrans;

	void Start()
	{
		myCamera = GameObject.Find("Main Camera").transform;
		myTrans = transform;
	}

	void Update()
	{
		// Skips the turn if no such camera was found at Start.
		if(myCamera)
		{
			myTrans.forward = myCamera.position-myTrans.position;
		}
	}
}
