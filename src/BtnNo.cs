/*
 * On click, closes the assigned panel by destroying it.
 */
using UnityEngine;

public class BtnNo : MonoBehaviour {
	public GameObject panel;
	void OnClick()
	{
		Destroy(panel);
	}
}
