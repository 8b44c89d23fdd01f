using UnityEngine;

/// <summary>
/// Spawns a health prefab at this position every 10 to 60 seconds, chosen at random each time.
/// </summary>
public class HPDrop : MonoBehaviour {
		
		public Rigidbody2D HP;
		private float timer;

		// Use this for initialization
		void Start () {
				timer = Random.Range (10f, 60f);
	

		}
		// Update is called once per frame
		void Update () {
				timer -= Time.deltaTime;
				if (timer <= 0) {
						spawnHP ();
						timer = Random.Range (10f, 60f); 
				}
		}

		void spawnHP(){
				// Uses this object's rotation as the spawn rotation.
				Instantiate (HP, transform.position, transform.rotation); 
		
		}
		}
