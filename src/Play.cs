/*
 * Handles pausing. StopGame hides the buttons and freezes time, StartGame reverses that, and
 * MainMenu resets time before loading the menu.
 */
using UnityEngine;

public class Play : MonoBehaviour {
	public GameObject PauseCanvas;
	public GameObject Buttons;
	// Use this for initialization
	void Start () {
	
	}
	public void StopGame(){
		Buttons.SetActive (false);
		Time.timeScale = 0f;
		PauseCanvas.SetActive (true);
	}
	public void StartGame(){
		Time.timeScale = 1f;
		PauseCanvas.SetActive (false);
		Buttons.SetActive (true);
		}
	public void MainMenu(){
		// Time scale is global and outlasts scene loads, so it must be reset here.
		Time.timeScale = 1f;
		Buttons.SetActive (true);
		Application.LoadLevel("MenuPre");
		}
	// Update is called once per frame
	void Update () {
	
	}
}
