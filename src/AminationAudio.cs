/*
 * Plays the attached audio source while this object is enabled and stops it when disabled.
 */
using UnityEngine;

public class AminationAudio : MonoBehaviour {
	public AudioClip Klip;

	void Start () {

		}
	void Update () {
	
	}
	void OnEnable(){
	audio.Play ();

	}
	void OnDisable(){
	audio.Stop ();
	}
}
