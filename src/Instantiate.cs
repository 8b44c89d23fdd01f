using UnityEngine;

/// <summary>
/// Enemy spawner; the interval range is static and depends on Manager.EnemyAddres.
/// </summary>
public class Instantiate : MonoBehaviour {
	public static int RandomMin;
	public static int RandomMax;

	public Rigidbody2D Piesel;
	private float timer;


	
	// Use this for initialization
	void Start () {
		if (Manager.EnemyAddres == 0) {
						RandomMin = 1;
						RandomMax = 5;
				}
		if (Manager.EnemyAddres == 1) {
			RandomMin = 1;
			RandomMax = 3;
		}
		if (Manager.EnemyAddres == 2) {
			RandomMin = 1;
			RandomMax = 5;
		}

		// The first timer uses this level's range, set just above.
		timer = Random.Range (RandomMin, RandomMax);
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if (timer <= 0) {
						spawnPIESEL ();
			// The int Random.Range excludes the max, so with 1 to 5 the interval is 1 to 4
			// seconds.
			timer = Random.Range (RandomMin, RandomMax); 
				}
	}
	
	void spawnPIESEL(){
		Instantiate (Piesel, transform.position, transform.rotation);
	}
}
