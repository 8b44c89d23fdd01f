using UnityEngine;

public class POPUPGO : MonoBehaviour {
	public GameObject Canvas;
	public GameObject Buttons;

	/// <summary>
	/// Shows the popup canvas and hides the control buttons.
	/// </summary>
	public void Go(){
		
		Canvas.SetActive (true);
		Buttons.SetActive (false);
				}
	// Update is called once per frame
	void Update () {
	
	}
}
