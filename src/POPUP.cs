/*
 * Show turns Canvas on and hides it four seconds later. Each call starts its own timer.
 */
using UnityEngine;
using System.Collections;

public class POPUP : MonoBehaviour {
	public GameObject Canvas;

	public void Show(){
		
		StartCoroutine (ShowCanvas ());
		
	}
	IEnumerator ShowCanvas(){
		Canvas.SetActive (true);
		yield return new WaitForSeconds (4);
		Canvas.SetActive (false);
	}
	
}
