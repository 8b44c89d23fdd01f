/*
 * Moves along its local up axis at Speed units per second and is destroyed after three seconds.
 */
using UnityEngine;

public class Laser : MonoBehaviour
{
	private Transform _transformCache;
	public float Speed = 15.0f;

	void Start()
	{
		_transformCache = GetComponent<Transform>();
		Destroy(gameObject, 3.0f);
	}

	void Update ()
	{
		_transformCache.position += _transformCache.up * Speed * Time.deltaTime;
	}
}
