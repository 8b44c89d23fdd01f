/*
 * Smoothly follows the target so it sits centred horizontally and 30 percent up the view. This
 * only happens while the camera's own height is above zero.
 */
using UnityEngine;

public class Cam : MonoBehaviour {
    public Transform target;
    public float dampTime = 0.4f;
	private Vector3 velocity = Vector3.zero;

    void Update() {
	if(transform.position.y > 0){
	    if(target) {
		Vector3 point = camera.WorldToViewportPoint(target.position);
		// delta is the world-space gap between the target and that viewport spot at the target's
		// depth.
		Vector3 delta = target.position - camera.ViewportToWorldPoint(new Vector3(0.5f, 0.3f, point.z));

		Vector3 destination = transform.position + delta;
			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
			}
		}
	}
}
