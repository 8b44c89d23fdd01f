/*
 * On any collision, starts the Die animation at once and calls Hitt on objekt's
 * WalkingEnemyToPlayer component 0.15 seconds later.
 */
using UnityEngine;
using System.Collections;

public class KillEnemy : MonoBehaviour {
    public Animator anim;
    public GameObject objekt;
		// Use this for initialization
		void Start () {

		}
		
		void OnCollisionEnter2D(Collision2D other){

               StartCoroutine(HitAfterDelay());
                 anim.SetBool("Die", true);
				
		}

	
				IEnumerator HitAfterDelay(){
	
					yield return new WaitForSeconds (0.15f);
					objekt.GetComponent<WalkingEnemyToPlayer>().Hitt();
				}

}
