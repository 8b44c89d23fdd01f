/*
 * A melee enemy in three variants chosen by Manager.EnemyAddres, each with its own speed cap,
 * animator layers and death drop. Each unpaused frame it checks death, then, when grounded and
 * within a vertical band, faces and chases the player to MinDist, otherwise stops. Touching the
 * Player knocks it away.
 */
using UnityEngine;
using System.Collections;

public class WalkingEnemyToPlayer : MonoBehaviour {

	public Transform player;
	public float Health;
	public float MinDist = 5;
	private float MaxSpeed = 5f;
	public Animator Animatorx;
	public float Enemy_Speed;
	bool isWalkin = true;
	int loss = 0;
	bool isFalling = true;
	public Rigidbody2D Coina;
	public Rigidbody2D Granade;
	public Rigidbody2D Healthh;

	// Use this for initialization
	void Start () {
		// Health comes from GoHarder.HT; each variant enables one base layer, 0, 2 or 4, and sets
		// its speed cap, while other values keep MaxSpeed 5 and leave the layers unchanged.
		Health = GoHarder.HT;

		if (Manager.EnemyAddres == 0) {
			MaxSpeed = 5f;
			Animatorx.SetLayerWeight(0, 1.0f);
			Animatorx.SetLayerWeight(1, 0.0f);
			Animatorx.SetLayerWeight(2, 0.0f);
			Animatorx.SetLayerWeight(3, 0.0f);
			Animatorx.SetLayerWeight(4, 0.0f);
			Animatorx.SetLayerWeight(5, 0.0f);
		} else if (Manager.EnemyAddres == 1) {
			MaxSpeed = 3f;
			Animatorx.SetLayerWeight(0, 0.0f);
			Animatorx.SetLayerWeight(1, 0.0f);
			Animatorx.SetLayerWeight(2, 1.0f);
			Animatorx.SetLayerWeight(3, 0.0f);
			Animatorx.SetLayerWeight(4, 0.0f);
			Animatorx.SetLayerWeight(5, 0.0f);
		} else if (Manager.EnemyAddres == 2) {
			MaxSpeed = 5.5f;
			Animatorx.SetLayerWeight(0, 0.0f);
			Animatorx.SetLayerWeight(1, 0.0f);
			Animatorx.SetLayerWeight(2, 0.0f);
			Animatorx.SetLayerWeight(3, 0.0f);
			Animatorx.SetLayerWeight(4, 1.0f);
			Animatorx.SetLayerWeight(5, 0.0f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.timeScale != 0) {


	    Die();
	    // isWalkin is false after any contact ends or a Player touch until the next
	    // OnCollisionStay2D; meanwhile velocity is left alone.
	    if (isWalkin == true) {
	    // Chase band: the player between 4 below and 2.5 above; outside it, or at MinDist or
	    // closer, a grounded enemy is stopped dead.
	    if (((player.transform.position.y - transform.position.y) < 2.5f)) {
			if (((player.transform.position.y - transform.position.y) > -4f)) {
	    checkangle();
	    if (Vector3.Distance(transform.position, player.position) >= MinDist && isFalling == false)
		{
			if (GetComponent<Rigidbody2D>().velocity.magnitude <= MaxSpeed)
			{
				goforhim();
			}
			if (GetComponent<Rigidbody2D>().velocity.magnitude != 0)
			{
				Animatorx.SetBool("IsMoving", true);
			}
		} else {
			   if (isFalling == false) {
				GetComponent<Rigidbody2D>().velocity = Vector2.zero;
				Animatorx.SetBool("IsMoving", false);
				}
		}
			} else {
		   if (isFalling == false) {
			GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			Animatorx.SetBool("IsMoving", false);
			}
	}
	} else {
		   if (isFalling == false) {
			GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			Animatorx.SetBool("IsMoving", false);
			}
	}
	} else {
		Animatorx.SetBool("IsMoving", false);
	}

}
	}

	void goforhim() {
		if (transform.localPosition.x < GameObject.Find("Gracz").transform.position.x) {
			Vector2 speed = new Vector2(2,0);
			GetComponent<Rigidbody2D>().AddForce(speed * Enemy_Speed);
		}
		if (transform.localPosition.x > GameObject.Find("Gracz").transform.position.x) {
			Vector2 speed = new Vector2(-2,0);
			GetComponent<Rigidbody2D>().AddForce(speed * Enemy_Speed);
		}
	}

	void checkangle() {
		if (transform.localPosition.x < GameObject.Find("Gracz").transform.position.x) {
			transform.eulerAngles = new Vector2(0, 0);
		} else if (transform.localPosition.x > GameObject.Find("Gracz").transform.position.x) {
			transform.eulerAngles = new Vector2(0, 180);
		}
	}

	void OnCollisionExit2D() {
		isFalling = true;
		isWalkin = false;
	}

	void OnCollisionStay2D(Collision2D other) {
		isFalling = false;
		isWalkin = true;
	}

	void OnCollisionEnter2D(Collision2D other) 
	{
		if (other.gameObject.tag == "Player") 
		{
			// RunAway pushes away from the player and upward by (24,12) times Enemy_Speed, e.g.
			// (-48,24) with speed 2 when the player is to the right.
			isWalkin = false;
			Animatorx.SetBool("IsMoving", false);
			RunAway();
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Bullet")
		{
			// Bullet costs 1 and GoldBullet 5 with a hit flash; Granade costs 5 with no flash, and
			// death follows on the next Update.
			StartCoroutine("Hit");
			Health -= 1;
		}
		if (other.gameObject.tag == "GoldBullet")
		{
			StartCoroutine("Hit");
			Health -= 5;
		}
		if (other.gameObject.tag == "Granade")
		{
			Health -= 5;
		}
	}
	
	/// <summary>
	/// Public form of a Bullet hit: 1 damage plus the flash.
	/// </summary>
	public void Hitt() {
		StartCoroutine("Hit");
		Health -= 1;
	}

	IEnumerator Hit()
	{
		// The variant is read again here rather than stored, so the flash layer, 1, 3 or 5,
		// follows the current Manager.EnemyAddres.
		if (Manager.EnemyAddres == 0) {
			Animatorx.SetLayerWeight(1, 1.0f);
			yield return new WaitForSeconds(0.1f);
			Animatorx.SetLayerWeight(1, 0.0f);
		} else if (Manager.EnemyAddres == 1) {
			Animatorx.SetLayerWeight(3, 1.0f);
			yield return new WaitForSeconds(0.1f);
			Animatorx.SetLayerWeight(3, 0.0f);
		} else if (Manager.EnemyAddres == 2) {
			Animatorx.SetLayerWeight(5, 1.0f);
			yield return new WaitForSeconds(0.1f);
			Animatorx.SetLayerWeight(5, 0.0f);
		}
	}

	public void Die()
	{
		if (Health <= 0)
		{
			// Any other variant drops nothing but still counts the kill and adds 10 score.
			if (Manager.EnemyAddres == 0) {
				LossCoin();
			} else if (Manager.EnemyAddres == 1) {
				LossGranade();
			} else if (Manager.EnemyAddres == 2) {
				LossHealth();
			}

			Counter.piesel += 1;
			Counter.enemyscore += 10;
			Destroy(gameObject);
		}
	}

	void RunAway() {
		if (transform.localPosition.x < GameObject.Find("Gracz").transform.position.x) {
			Vector2 speed = new Vector2(-24,12);
			GetComponent<Rigidbody2D>().AddForce(speed * Enemy_Speed);
		}
		if (transform.localPosition.x > GameObject.Find("Gracz").transform.position.x) {
			Vector2 speed = new Vector2(24,12);
			GetComponent<Rigidbody2D>().AddForce(speed * Enemy_Speed);
		}

	}

	void LossCoin() {
		// Int Random.Range excludes its maximum, so this gives 0 or 1: a coin half the time.
		loss = Random.Range(-1, 1) + 1;

		if (loss == 1) {
			Instantiate(Coina, transform.position, transform.rotation);
		}

	}

	void LossGranade() {
		// Gives 0 to 10, eleven values, so a grenade drops 1 time in 11.
		loss = Random.Range(-1, 10) + 1;

		if (loss == 5) {
			Instantiate(Granade, transform.position, transform.rotation);
		}

	}

	void LossHealth() {
		// Gives 0 to 30, so a health pickup drops 1 time in 31.
		loss = Random.Range(-1, 30) + 1;

		if (loss == 11) {
			Instantiate(Healthh, transform.position, transform.rotation);
		}

	}
}
