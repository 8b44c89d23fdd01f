/*
 * Unlocks the next level once the score reaches 2000. It saves the flag in PlayerPrefs and shows
 * GetReady for one second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class NextLevel : MonoBehaviour {
	public Text GetReady;

		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
				// The flag is saved before the next frame's check, so the unlock and message
				// happen only once, across sessions too.
				if (PlayerPrefs.GetInt ("Unlocked") != 1) {
						if (Counter.enemyscore >= 2000) {
								PlayerPrefs.SetInt ("Unlocked", 1);
								StartCoroutine (ShowGetReady ());
						}
				}

		}
	IEnumerator ShowGetReady(){
		GetReady.enabled = true;
		yield return new WaitForSeconds(1);
		GetReady.enabled = false;
		
	}
	}
