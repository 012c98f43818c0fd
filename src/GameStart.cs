/*
 * Component whose Start method is empty, so attaching it does nothing.
 */
using UnityEngine;

public class GameStart : MonoBehaviour {

	void Start () 
	{
	
	}
}
