using UnityEngine;

/// <summary>
/// Difficulty: HT is 1 when the level starts and goes up by one every 30 seconds of play.
/// </summary>
public class GoHarder : MonoBehaviour {
	public static int HT;
	private float timer;

	// Use this for initialization
	void Start () {
		HT = 1;
		timer = 30f;
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled delta time stops the countdown while the game is paused.
		timer -= Time.deltaTime;
		if (timer <= 0) {
			HT++;
			timer = 30f;
		}
	}
}
