using UnityEngine;

public class AutoDestroy : MonoBehaviour {
	public float destroyAfterSeconds= 2f;

	void OnEnable () {
		 // Cancelling first stops a re-enabled object from queuing a second, earlier destroy.
		 if(IsInvoking("SelfDestroy"))
			CancelInvoke("SelfDestroy"); //if this object is currently running the process to self destruct, cancel it
		Invoke ("SelfDestroy", destroyAfterSeconds); //self destruct after this amount of time
	}

	 void SelfDestroy()
	{
		if(gameObject) Destroy (gameObject); //destroy this object if it still exist
	}
}
