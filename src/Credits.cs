/*
 * Returns to the menu scene when a second finger touches the screen while another is already down.
 */
using UnityEngine;

public class Credits : MonoBehaviour {
	
        void Update () {
	
                if (Input.touchCount > 1 && Input.GetTouch (1).phase == TouchPhase.Began) {
                        Application.LoadLevel ("menu");
                }
        }
}
