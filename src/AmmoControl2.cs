using UnityEngine;
using UnityEngine.UI;

public class AmmoControl2 : MonoBehaviour {
	public Text Ammo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the ammo counter to the label every frame.
		Ammo.text = AmmoManager.amunicja.ToString ();
	
	}
}
