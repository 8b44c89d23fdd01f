/*
 * Acts as a grenade pickup. Touching the player adds one grenade and removes the box at once, and
 * landing on an object tagged Thing removes it ten seconds later.
 */
using UnityEngine;
using System.Collections;

public class GranadeBox : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D other){
				if (other.gameObject.tag == "Player") {			
						AmmoManager.granaty++;
						Destroy (gameObject);
				}
		 
				if (other.gameObject.tag == "Thing") {
			
						StartCoroutine (DestroyAfterDelay ());

				}
		}
		
		IEnumerator DestroyAfterDelay(){
		
				yield return new WaitForSeconds (10);
				Destroy (gameObject);
		}
}
