/*
 * On any trigger contact, turns on Move2's flying mode, shows S, plays a sound and removes SuperC
 * a second later.
 */
using UnityEngine;

public class SuperC : MonoBehaviour {
	public AudioClip win;
		void OnTriggerEnter2D(Collider2D other){
			Move2.haveSmode = 1;
				Move2.S.SetActive (true);
				audio.Play ();
				Destroy (GameObject.Find ("SuperC"), 1);
		}
}
