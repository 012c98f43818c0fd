/*
 * Turns device touches, or the left mouse button on other platforms, into up to five MyTouch
 * records in a static array refreshed once per frame. Process runs fixed steps in order: count,
 * finger IDs, positions, velocity, phase, click, movement delta, swipe direction, last direction
 * and last position. Last, it copies slot 0 to myTouch. Several steps read values written the
 * frame before, so the order matters. Velocity uses the previous frame's delta, the desktop phase
 * tests the previous delta, and the desktop delta uses the position saved at the end of the
 * previous run.
 */
using UnityEngine;

public class TouchManager : MonoBehaviour {
	
	/// <summary>
	/// Per-touch state; because it is a struct, writes through touches[i] change the array element
	/// in place, while myTouch is a separate copy.
	/// </summary>
	public struct MyTouch
	{
		public Vector3 touchPosition;
		public Vector3 deltaTouchPosition;
		/// <summary>
		/// Running average of speed in pixels per second, moved halfway toward each new sample;
		/// screenVelocity mirrors it.
		/// </summary>
		public float lastScreenVelocity;
		public float screenVelocity;
		public SwipeDirection lastSwipeDirection;
		public SwipeDirection currentSwipeDirection;
		public MyTouchPhase touchPhase;
		/// <summary>
		/// True only on a frame when the touch ends or cancels within clickZone of where it began.
		/// </summary>
		public bool clicked;
		public Vector3 clickedPosition;
		public int fingerID;
		public Vector3 startTouchPosition;
		public Vector3 endTouchPosition;
		public Vector3 lastTouchPosition;
	}
	
	//TOUCH PHASE

	public enum MyTouchPhase
	{
		NONE,
		BEGAN,
		ENDED, 
		MOVED, 
		CANCELED, 
		STATIONARY
	}
	
	public enum SwipeDirection
	{
		NONE ,
		UP,
		DOWN,
		LEFT,
		RIGHT
	}
	
	//VARIABLE
	public static MyTouch myTouch;
	
	/// <summary>
	/// Slot i follows Input.touches[i], not a fixed finger, so a slot can pass to another finger
	/// when an earlier one lifts; fingerID records which finger it holds.
	/// </summary>
	public static MyTouch[] touches;
	
	/// <summary>
	/// Number of slots filled this frame, from 0 to maxTouch; on desktop it is 1 while the left
	/// button is held and on the frame the button is released.
	/// </summary>
	public static int touchCount;
	
	/// <summary>
	/// Largest start-to-end distance in pixels that still counts as a click; Start replaces the
	/// initial 20 with 30.
	/// </summary>
	private float clickZone = 20f;
		
	private int maxTouch = 5;

	void Start () {
		clickZone = 30f;

		// touches stays null until Start allocates it, so reading slots earlier throws.
		touches = new MyTouch[maxTouch];
		
	}
	
	void Update () {
		Process();
	}
	
	void Process()
	{
		DefineTouchCount();
		DefineFingerID();
		DefineTouchPosition();
		DefineSwipeVelocity();
		DefineTouchPhase();
		DefineClicked();
		DefineDeltaPosition();
		DefineSwipeDirection();
		DefineLastSwipeDirection();
		DefineLastPostion();
		DefineMyTouch();
	}
	
	void DefineTouchCount()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer  || Application.platform == RuntimePlatform.Android )
		{
			// At most maxTouch touches are counted, so more fingers never overrun the slots.
			touchCount = Mathf.Min(Input.touchCount, maxTouch);
		}
		else
		{
			// Counting the release frame lets the phase and click steps see the ENDED state for
			// the mouse.
			if(Input.GetMouseButton(0) || Input.GetMouseButtonUp(0))
			{
				touchCount = 1;
			}
			else
			{
				touchCount = 0;
			}
		}
	}
	
	void DefineTouchPosition()
	{
		// Clearing every slot first leaves slots beyond touchCount at zero.
		for(int i = 0; i < maxTouch; i++)
		{touches[i].touchPosition = Vector3.zero;}
		
		if(touchCount > 0)
		{
			if (Application.platform == RuntimePlatform.IPhonePlayer  || Application.platform == RuntimePlatform.Android )
			{
				for(int i = 0; i < touchCount; i++)
				{
					touches[i].touchPosition = Input.touches[i].position;
				}
			}
			else
			{
				touches[0].touchPosition = Input.mousePosition;
			}
		}

	}
	
	void DefineTouchPhase()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer  || Application.platform == RuntimePlatform.Android )
		{
			// Reset phases first, so slots past touchCount read NONE.
			for(int i = 0; i < maxTouch; i++)
			{touches[i].touchPhase = MyTouchPhase.NONE;}
			for(int i = 0; i < touchCount; i++)
			{
				// Reads Input.touches again, so it assumes touchCount is still no more than the live
				// touch count.
				switch (Input.touches[i].phase) 
				{
					
				case TouchPhase.Began:
					// A new touch starts from its current position, so delta, last direction and
					// averaged velocity begin fresh.
					touches[i].lastTouchPosition = touches[i].touchPosition;
					touches[i].deltaTouchPosition = Vector3.zero;
					touches[i].lastSwipeDirection = SwipeDirection.NONE;
					touches[i].startTouchPosition = touches[i].touchPosition;
					touches[i].lastScreenVelocity = 0f;
					touches[i].touchPhase = MyTouchPhase.BEGAN;
					break;
					
				case TouchPhase.Canceled:
					// Ended and canceled touches record the lift position that DefineClicked
					// compares with the start position.
					touches[i].endTouchPosition = Input.touches[i].position;
					touches[i].touchPhase = MyTouchPhase.CANCELED;
					break;
					
				case TouchPhase.Ended:
					touches[i].endTouchPosition = Input.touches[i].position;
					touches[i].touchPhase = MyTouchPhase.ENDED;
					break;

				case TouchPhase.Moved:
					touches[i].touchPhase = MyTouchPhase.MOVED;
					break;

				case TouchPhase.Stationary:
					touches[i].touchPhase = MyTouchPhase.STATIONARY;
					break;
					
				default:
					touches[i].touchPhase = MyTouchPhase.NONE;
					break;
				}
			}
		}
		else
		{
            // Desktop emulation: pressing starts a touch as Began does, holding gives MOVED or
            // STATIONARY from the previous frame's delta, and releasing records the end position.
            if (Input.GetMouseButtonDown(0))
            {
                touches[0].lastTouchPosition = touches[0].touchPosition;
                touches[0].deltaTouchPosition = Vector3.zero;
                touches[0].lastSwipeDirection = SwipeDirection.NONE;
                touches[0].startTouchPosition = touches[0].touchPosition;
                touches[0].lastScreenVelocity = 0f;
                touches[0].touchPhase = MyTouchPhase.BEGAN;            
            }
            else
                if (Input.GetMouseButton(0))
                {
                    if (touches[0].deltaTouchPosition != Vector3.zero)
                    {
                        touches[0].touchPhase = MyTouchPhase.MOVED;                    
                    }
                    else
                    {
                        touches[0].touchPhase = MyTouchPhase.STATIONARY;
                    }
                }
                else
                    if (Input.GetMouseButtonUp(0))
                    {
                        touches[0].endTouchPosition = Input.mousePosition;
                        touches[0].touchPhase = MyTouchPhase.ENDED;                        
                    }
                    else
                    {
                        touches[0].touchPhase = MyTouchPhase.NONE;
                        
                    }	
        }
	}
	
	void DefineSwipeVelocity()
	{
		if(touchCount > 0)
		{
			for(int i = 0; i < touchCount; i++)
			{
				// Example: a delta of 10 px over 0.02 s gives 500 px/s; with a previous average of
				// 300, the new average is 400.
				float v = touches[i].deltaTouchPosition.magnitude / Time.deltaTime;
				touches[i].lastScreenVelocity = touches[i].lastScreenVelocity * 0.5f + v * 0.5f;
				touches[i].screenVelocity = touches[i].lastScreenVelocity;
			}
		}
	}
	
	void DefineDeltaPosition()
	{
		for(int i = 0; i < touchCount; i++)
		{
			// Ended, canceled and NONE slots keep the delta from their previous frame.
			if(touches[i].touchPhase != MyTouchPhase.ENDED 
						&& touches[i].touchPhase != MyTouchPhase.CANCELED 
						&& touches[i].touchPhase != MyTouchPhase.NONE)
			{
				if (Application.platform == RuntimePlatform.IPhonePlayer  || Application.platform == RuntimePlatform.Android )
				{
					// On devices, the delta comes from the platform's own per-frame value, with z
					// set to 0.
					touches[i].deltaTouchPosition = new Vector3(Input.touches[i].deltaPosition.x, Input.touches[i].deltaPosition.y, 0);
				}
				else
				{
					// On desktop, the delta is the mouse movement since the position
					// DefineLastPostion saved last frame; on the Began frame it is zero.
					touches[i].deltaTouchPosition = touches[i].touchPosition - touches[i].lastTouchPosition;
				}
			}
		}
	}
	
	void DefineLastPostion()
	{
		for(int i = 0; i < touchCount; i++)
		{
			touches[i].lastTouchPosition = touches[i].touchPosition;
		}
	}
	
	void DefineSwipeDirection()
	{
		for(int i = 0; i < touchCount; i++)
		{
			// The larger axis wins: delta (5, -3) gives RIGHT and (2, -7) gives DOWN, while equal
			// magnitudes such as (4, 4) or a zero delta give NONE.
			float deltaX = touches[i].deltaTouchPosition.x;
			float deltaY = touches[i].deltaTouchPosition.y;
			
			if(deltaX > 0 &&  deltaX > Mathf.Abs(deltaY))
			{
				touches[i].currentSwipeDirection = SwipeDirection.RIGHT;
			}
			else
				if(deltaX < 0 &&  Mathf.Abs(deltaX) > Mathf.Abs(deltaY))
			{
				touches[i].currentSwipeDirection = SwipeDirection.LEFT;	
			}
			else
				if(deltaY > 0 &&  deltaY > Mathf.Abs(deltaX))
			{
				touches[i].currentSwipeDirection = SwipeDirection.UP;					
			}
			else
				if(deltaY < 0 &&  Mathf.Abs(deltaY) > Mathf.Abs(deltaX))
			{
				touches[i].currentSwipeDirection = SwipeDirection.DOWN;								
			}
			else
			{
				touches[i].currentSwipeDirection = SwipeDirection.NONE;	
			}

		}

		// Slots past touchCount are reset, so their old directions do not linger.
		for(int i = touchCount; i < maxTouch; i++)
		{
			touches[i].currentSwipeDirection = SwipeDirection.NONE;
		}
	}
	
	void DefineLastSwipeDirection()
	{
		for(int i = 0; i < touchCount; i++)
		{
			// lastSwipeDirection keeps the most recent non-NONE direction through pauses in
			// movement; only Began resets it.
			if(touches[i].currentSwipeDirection != SwipeDirection.NONE)
			{
				touches[i].lastSwipeDirection = touches[i].currentSwipeDirection;						
			}
		}
	}
	
	void DefineClicked()
	{
		for(int i = 0; i < touchCount; i++)
		{
			// Example: start (100, 100) and end (110, 120) are about 22.4 apart, under 30, so the
			// touch counts as a click at (110, 120).
			if(touches[i].touchPhase == MyTouchPhase.ENDED || touches[i].touchPhase == MyTouchPhase.CANCELED)
			{
				if(Vector3.Distance(touches[i].startTouchPosition, touches[i].endTouchPosition) < clickZone)
				{
					touches[i].clickedPosition = touches[i].endTouchPosition;
					touches[i].clicked = true;					
				}
				else
				{
					touches[i].clickedPosition = Vector3.zero;
					touches[i].clicked = false;
				}
			}
			else
			{
				touches[i].clickedPosition = Vector3.zero;
				touches[i].clicked = false;
			}
		}
	}
	
	void DefineFingerID()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer  || Application.platform == RuntimePlatform.Android )
		{
			for(int i = 0; i < touchCount; i++)
			{
				touches[i].fingerID = Input.touches[i].fingerId;
			}
		}
		else
		{
			// A desktop touch gets finger ID 1 while active and 0 otherwise.
			if(touchCount > 0)
				touches[0].fingerID = 1;
			else
				touches[0].fingerID = 0;
		}
	}
	
	void DefineMyTouch()
	{
		// Copies slot 0 by value, giving callers a single-touch snapshot of this frame.
		myTouch = touches[0];
	}
}
