/*
 * Makes this object follow a target's position in LateUpdate, optionally pinned to y = 0, and
 * resets its rotation to zero every frame.
 */
using UnityEngine;

public class ConstrainSimple : MonoBehaviour {
	//最简单的物体约束，用于跟随摄像机等

	public Transform target;
	private Transform _myTrans;
	private Vector3 _targetLastPosition;
	public bool lockY= true;
	// Use this for initialization
	void Start () {
		_myTrans = transform;
		// Because the starting position is recorded here, the object doesn't jump to the target
		// until the target first moves away from it.
		if(target) _targetLastPosition = target.position;
	}
	
	void LateUpdate () {
		ProcessConstrain();
	}

	void ProcessConstrain()
	{
		if(target && target.position-_targetLastPosition!=Vector3.zero) //if the target exist and also new location
		{
			if(lockY)
				_myTrans.position = new Vector3(target.position.x, 0, target.position.z);
			else
				_myTrans.position = new Vector3(target.position.x, target.position.y, target.position.z);
			
			_targetLastPosition = target.position;
		}
		// This runs even when the target is missing or still, so any rotation is always undone.
		_myTrans.eulerAngles = Vector3.zero;
	}
}
