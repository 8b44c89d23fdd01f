using UnityEngine;

public class ScreenLock : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Stops the screen dimming or sleeping during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	
		}
	
	// Update is called once per frame
	void Update () {
	
	}
}
