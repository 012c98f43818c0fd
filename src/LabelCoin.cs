/*
 * Each frame, shows the current coin count on this object's label, if it has one.
 */
using UnityEngine;

public class LabelCoin : MonoBehaviour {
	UILabel myLabel;
	void Start () 
	{
		myLabel = GetComponent<UILabel>();
	}
	
	void Update () 
	{
		if(myLabel)
		{
			myLabel.text = DataManager.coins.ToString();
		}
	}
}
