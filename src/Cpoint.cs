using UnityEngine;

public class Cpoint : MonoBehaviour {
		private CircleCollider2D CP;
		private GameObject T;
		// Use this for initialization
		void Start () {
				CP = GetComponent<CircleCollider2D>();
				T = GameObject.Find("Text");
				
		}
		
		// Update is called once per frame
		void Update () {
				
		}
		/// <summary>
		/// The checkpoint saves the position of "Gracz", then turns off its collider so it fires
		/// only once.
		/// </summary>
		void OnTriggerEnter2D(Collider2D other){
				if (other.gameObject.tag == "Player") {
						Move.spawnPoint = GameObject.Find ("Gracz").transform.position;
						CP.enabled = false;
						T.animation.Play ();
				}
		}
}
