using UnityEngine;
using UnityEngine.UI;

public class BtnNoAtWelcome : MonoBehaviour {

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}

	/// <summary>
	/// Decline path: raises the quit flag, then logs the refusal event.
	/// </summary>
	void OnClick(){
		ExitGame.timetoquit = true;
		GA.API.Design.NewEvent("Agreement:No");
	}
}
