/*
 * Moves the object back and forth along six waypoints at a fixed speed, turning it to face its
 * direction of travel. A bullet touching it destroys it.
 */
using UnityEngine;

public class Bee : MonoBehaviour {
		
		public Transform[] Punkty;
		private int currentPoint;
		
		public float moveSpeed;
		// Use this for initialization
		void Start () {
		// Punkty needs at least six entries, because Update reads indices 0 to 5 every frame.
		transform.position = Punkty [0].position;
		currentPoint = 0;
		}
		
		// Update is called once per frame
		void Update () {
				// Arrival is detected by position equality, which works because MoveTowards lands
				// exactly on the target once it is within one step. Reaching point 2 turns the
				// object around, and reaching point 5 sends it back toward point 0.
				if (transform.position == Punkty[0].position)
				{
						currentPoint ++;
						transform.eulerAngles = new Vector2(0f, 0f);
				}
				if (transform.position == Punkty[1].position)
				{
						currentPoint ++;
				}
				if (transform.position == Punkty[2].position)
				{
						currentPoint ++;
						transform.eulerAngles = new Vector2(0f, 180f);
				}
				if (transform.position == Punkty[3].position)
				{
						currentPoint ++;
				}
				if (transform.position == Punkty[4].position)
				{
						currentPoint ++;
				}
				if (transform.position == Punkty[5].position)
				{
						currentPoint = 0;
						transform.eulerAngles = new Vector2(0f, 0f);
						
				}

				transform.position = Vector3.MoveTowards(transform.position,Punkty[currentPoint].position, moveSpeed * Time.deltaTime);

				}
		void OnTriggerEnter2D(Collider2D other)
		{
				if (other.gameObject.tag == "Bullet") {
						// A bullet destroys this bee.
						Destroy (gameObject);
				}
		}
}
