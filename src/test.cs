using UnityEngine;

public class test : MonoBehaviour {
	/// <summary>
	/// Start runs once, so this logs one load confirmation per scene.
	/// </summary>
	void Start () {
		print ("scene load succcessful");
	}

	// Update is called once per frame
	void Update () {
	
	}
}
