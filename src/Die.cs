using UnityEngine;

public class Die : MonoBehaviour {
	public GameObject objekt;
	// Use this for initialization
	void Start () {
	// Destroys the assigned object as soon as this one starts.
	Destroy(objekt);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
