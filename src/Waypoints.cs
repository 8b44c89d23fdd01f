/*
 * Loops the object through Punkty in order at moveSpeed. It turns the object 180 degrees at each
 * reached point and back to 0 when wrapping to the first.
 */
using UnityEngine;

public class Waypoints : MonoBehaviour {
	
	public Transform[] Punkty;
	private int currentPoint;

	public float moveSpeed;
	// Use this for initialization
	void Start () {
	transform.position = Punkty [0].position;
	currentPoint = 0;
	}
	
	// Update is called once per frame
	void Update () {
			if (transform.position == Punkty[currentPoint].position)
			{
					currentPoint ++;
			transform.eulerAngles = new Vector2(0f, 180f);
			}
			// This runs after the increment, so the index is back in range before Punkty is read
			// below.
			if (currentPoint >= Punkty.Length)
			{
					currentPoint = 0;
			transform.eulerAngles = new Vector2(0f, 0f);
			}
			transform.position = Vector3.MoveTowards(transform.position,Punkty[currentPoint].position, moveSpeed * Time.deltaTime);


			}
	}
