using UnityEngine;

public class LoadMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Loads the "MenuPre" scene by name; that scene must be in the build.
	/// </summary>
	public void Go(){
	
		Application.LoadLevel("MenuPre");
	
		}
	// Update is called once per frame
	void Update () {
	}
}
