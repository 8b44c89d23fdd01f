using UnityEngine;

/// <summary>
/// Spawner with a per-instance interval range set in the inspector.
/// </summary>
public class Instantiate2 : MonoBehaviour {
	public int RandomMin;
	public int RandomMax;
	public Rigidbody2D Piesel;
	private float timer;
	
	// Use this for initialization
	void Start () {
		timer = Random.Range (RandomMin, RandomMax);

	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if (timer <= 0) {
			spawnPIESEL ();
			// The max is exclusive, so RandomMax must be greater than RandomMin for any spread.
			timer = Random.Range (RandomMin, RandomMax); 
		}
	}
	
	void spawnPIESEL(){
		Instantiate (Piesel, transform.position, transform.rotation);
	}
}
