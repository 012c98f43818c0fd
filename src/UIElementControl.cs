/*
 * Shows and hides a UI element, either by switching its object on and off or by tweening it
 * between its placed position and an offset position. In FlyInOut style, Awake records the
 * starting position, moves the element away in the chosen direction and keeps that spot as the
 * hidden target. Show tweens back to the start and Hide tweens out to the target, each after its
 * own delay. Both tweens use time-scale-independent updates, so Time.timeScale does not slow or
 * stop them.
 */
using UnityEngine;
using Holoville.HOTween;
public class UIElementControl : MonoBehaviour {
	
	public UIMoveStyle moveStyle;
	public float showTime;
	public float showDelayTime;
	public float hideDelayTime;
	public UIMoveDirection direction;
	
	Vector3 originalPos;
	Vector3 targetPos;
	
	
	Transform myTrans;
	bool showed  = false;
	public bool Showed
	{
		get{
			return showed;
		}
	}
	
	void Awake()
	{
		myTrans = transform;
		originalPos = myTrans.position;
		if(moveStyle == UIMoveStyle.FlyInOut)
		{
			
			switch (direction) {
			case UIMoveDirection.Up:
				// Up and down offset by 1.8 world units, left and right by 2; a start of (0, 0, 0)
				// with Up gives a hidden target of (0, 1.8, 0).
				myTrans.position += Vector3.up * 1.8f;
				targetPos = myTrans.position;
				break;
				
			case UIMoveDirection.Down:
				myTrans.position += Vector3.down * 1.8f;
				targetPos = myTrans.position;
				break;
			case UIMoveDirection.Left:
				myTrans.position += Vector3.left * 2f;
				targetPos = myTrans.position;
				break;
			case UIMoveDirection.Right:
				myTrans.position += Vector3.right * 2f;
				targetPos = myTrans.position;
				break;
			// Any other direction leaves the element in place and targetPos at Vector3.zero.
			default:
				break;
			}
		}			
	}
		
	public void Show()
	{
		switch (moveStyle) {
		case UIMoveStyle.OnOff:
			gameObject.SetActive(true);				
			break;

		case UIMoveStyle.FlyInOut:
			HOTween.To(myTrans, showTime, new TweenParms()
		           .Prop("position", originalPos)
		           .Delay(showDelayTime)
		           .Ease(EaseType.EaseOutQuart)
		           .UpdateType(UpdateType.TimeScaleIndependentUpdate)
		           .TimeScale(1f));
			 break;
		default:
			break;
		}

		// showed changes at once, before any tween finishes.
		showed = true;
	}
	
	public void Hide()
	{
		switch (moveStyle) {
		case UIMoveStyle.OnOff:
			gameObject.SetActive(false);
			break;
		case UIMoveStyle.FlyInOut:
			HOTween.To(myTrans, 
				showTime, 
				new TweenParms()
				.Prop("position", targetPos)
				.Delay(hideDelayTime)
				.Ease(EaseType.EaseInQuad)
				.UpdateType(UpdateType.TimeScaleIndependentUpdate)
				.TimeScale(1f));

			break;
		default:
			break;
		}

		showed = false;
	}
	
	void Deactive()
	{
		gameObject.SetActive(false);
	}
}
