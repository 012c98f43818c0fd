using UnityEngine;

public class ShowFPS : MonoBehaviour {
	
	int fps;
	float timeCount;
	int frameCount;
	public float refreshRate = 0.5f;
		
	// called after update and animations
	void LateUpdate () {
		// keep on adding one to the frame counter
		frameCount++;
		// getting the time is like milliseconds but it's a bit different
		timeCount += Time.deltaTime;
	}
	
	/// <summary>
	/// Recomputes fps only once more than refreshRate seconds have gathered.
	/// </summary>
	void OnGUI () {
		if (timeCount > refreshRate) {
			// Frames over the time counted: 36 frames in 0.6 s gives 60.
			fps = Mathf.FloorToInt(frameCount / timeCount);	
                        frameCount = 0;
			timeCount = 0;
		}
		// Anchored at 90% of the width, so the area runs past the right edge of the screen.
		GUILayout.BeginArea(new Rect(Screen.width * 0.9f, Screen.height*0.02f, Screen.width * 0.2f, Screen.height * 0.1f)); 
		GUILayout.Label("FPS: " + fps.ToString()); 
		GUILayout.EndArea(); 
	}
}
