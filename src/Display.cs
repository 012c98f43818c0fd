using UnityEngine;

/// <summary>
/// Shows the hints set in the scene.
/// </summary>
public class Display : MonoBehaviour {
	public GameObject addGrenadeHint;
	static GameObject _addGrenadeHint;

	void Awake()
	{
		_addGrenadeHint = addGrenadeHint;
	}

	public static void ShowAddGrenadeHint()
	{
		_addGrenadeHint.SetActive(true);
	}
}
