using UnityEngine;

public class BtnDailyReward : MonoBehaviour {
	void OnClick()
	{
	}
}
