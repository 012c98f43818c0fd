using UnityEngine;

/// <summary>
/// Both callbacks are empty, so this component does nothing at runtime.
/// </summary>
public class PanelFade : MonoBehaviour {

	void Start () {

	}
	
	void Update () {
	}
}
