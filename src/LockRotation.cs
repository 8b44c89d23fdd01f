using UnityEngine;

public class LockRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Resets the rotation every frame so physics cannot tip the object.
		transform.rotation = Quaternion.Euler (0, 0, 0);
	
		}
}
