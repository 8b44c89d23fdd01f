/*
 * Restores one health point when anything enters this trigger and relights the matching icon found
 * by name in Start. It always removes the object named serducho, even at full health.
 */
using UnityEngine;

public class AddHealth : MonoBehaviour {
	private GameObject hlt;
	private GameObject hlt2;
				// Use this for initialization
		void Start () {
			hlt = GameObject.Find("3");
			hlt2 = GameObject.Find("2");
		}
		

		void OnTriggerEnter2D(Collider2D other){
			if(healthcat.curHealth<3f)
			{
				// Checking 2 before 1 means at most one point is added per entry, since 1 becomes
				// 2 only after the first check has passed.
				if(healthcat.curHealth == 2){
					healthcat.curHealth++;
					hlt.SetActive(true);}
				if(healthcat.curHealth == 1){
					healthcat.curHealth++;
					hlt2.SetActive(true);}
					
				}
				Destroy(GameObject.Find("serducho"));}}
