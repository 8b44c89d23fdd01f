/*
 * Acts as a health pickup. Each player touch scores 15 points and, if health is below three, adds
 * one point and relights the matching icon. Landing on a Thing removes it after ten seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class HP : MonoBehaviour {
		public Image zytko;
		public Image zytko2;
		// Use this for initialization
		void Start () {

		}
		
		// Update is called once per frame
		void Update () {
		
		}


		IEnumerator DestroyAfterDelay(){
				
				yield return new WaitForSeconds (10);
				Destroy (gameObject);
		}
		void OnCollisionEnter2D(Collision2D other){
				if (other.gameObject.tag == "Thing") {
						
						StartCoroutine (DestroyAfterDelay ());
						
				}

				if (other.gameObject.tag == "Player") {
					Counter.enemyscore += 15;
								// At full health the pickup is still consumed and the 15 points
								// still count.
								if (healthcat.curHealth == 3) {
										Destroy (gameObject);
		
								}
								if (healthcat.curHealth == 2) {
										healthcat.curHealth++;
					zytko.enabled = true;
										Destroy (gameObject);
								}
								if (healthcat.curHealth == 1) {
										healthcat.curHealth++;
					zytko2.enabled = true;
										Destroy (gameObject);
								}
						
				}
		}
}
