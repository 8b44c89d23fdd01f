/*
 * Moves the object through Punkty in order at moveSpeed and loops back to the first point after
 * the last, without turning it.
 */
using UnityEngine;

public class chmurki : MonoBehaviour {
	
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
			// Equality holds because MoveTowards lands exactly on the point once it is within one
			// step.
			if (transform.position == Punkty[currentPoint].position)
			{
					currentPoint ++;
			}
			if (currentPoint >= Punkty.Length)
			{
					currentPoint = 0;
			}
			transform.position = Vector3.MoveTowards(transform.position,Punkty[currentPoint].position, moveSpeed * Time.deltaTime);
			
			
			}
}
