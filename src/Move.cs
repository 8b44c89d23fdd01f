/*
 * Drives the player. The joystick pushes the body sideways while it touches something, a button
 * jumps, and the static rewolwer picks which of four animator layers shows. Contact callbacks set
 * isFalling: staying in contact clears it and leaving sets it. spawnPoint is static, so
 * checkpoints can overwrite it and the health script can respawn there. All input and animation
 * work is skipped while the time scale is zero.
 */
using UnityEngine;
using NControl;
using System;

public class Move : MonoBehaviour {	
	public CNButton Button;
	public static int haveSmode = 0;
	public static int rewolwer;
	public static Vector2 spawnPoint;
		public CNAbstractController MovementJoystick;
		public static bool isFalling;	
		public AudioClip Jump;
		public Animator anim;
	public static GameObject S;
	public static GameObject Timex;
		public AudioClip fly;
	public static float position;

        public float jumpheight = 20;
        public float speed = 10;
	public float MaxSpeed = 20;
	public float MaxJet = 10;
public static float timeLeft = 60;
		// Use this for initialization
		void Start () {
		Timex = GameObject.Find ("timeLeft");

		isFalling = true;
		S = GameObject.Find ("S");
				spawnPoint = transform.position;
	// Subscribed once in Start; jumpin ignores presses unless the body is in contact.
	Button.FingerTouchedEvent += delegate(CNAbstractController controller) {
		jumpin();
		};
		anim = GetComponent<Animator>();
		}
		void jumpin(){
		if (!isFalling) {
			audio.clip = Jump;
			audio.Play ();
			// The force is five times jumpheight, so the default 20 pushes up with 100.
			rigidbody2D.AddForce (new Vector2 (0, jumpheight * 5));
				}
		}
		void Update () {
		// Stores the quaternion's y part, not an angle: 0 when facing right and 1 after checkangle
		// turns the body 180 degrees.
		position = transform.rotation.y;
	if(Time.timeScale != 0)
		{
			// Exactly one of layers 0 to 3 gets full weight; any other rewolwer value leaves the
			// weights as they were.
			if (rewolwer == 1) {
					anim.SetLayerWeight (1, 1f);
					anim.SetLayerWeight (0, 0f);
					anim.SetLayerWeight (2, 0f);
					anim.SetLayerWeight (3, 0f);
			} else if (rewolwer == 0) {
					anim.SetLayerWeight (0, 1);
					anim.SetLayerWeight (1, 0);
					anim.SetLayerWeight (2, 0);
					anim.SetLayerWeight (3, 0);
			} else if (rewolwer == 2) {
					anim.SetLayerWeight (2, 1f);
					anim.SetLayerWeight (1, 0f);
					anim.SetLayerWeight (0, 0f);
					anim.SetLayerWeight (3, 0f);
			} else if (rewolwer == 3) {
					anim.SetLayerWeight (2, 0f);
					anim.SetLayerWeight (1, 0f);
					anim.SetLayerWeight (0, 0f);
					anim.SetLayerWeight (3, 1f);
			}
			// For weapons 0 and 3 the shot origin sits higher in the air (0.06) than in contact
			// (-0.03).
			if (rewolwer == 0 || rewolwer == 3) {	
					if (isFalling) {	
							GameObject.Find ("ShootFrom").transform.localPosition = new Vector2 (0.348f, 0.06f);
							anim.SetBool ("Grounded", true);
					}
					if (!isFalling) {	
							GameObject.Find ("ShootFrom").transform.localPosition = new Vector2 (0.348f, -0.03f);
					}
			}
		float Speed =MovementJoystick.GetAxis ("Horizontal");	
		checkangle();
		Vector2 movement = new Vector2 (Speed, 0);	
		// The MaxSpeed check uses the whole velocity, vertical part included.
		if (rigidbody2D.velocity.magnitude <= MaxSpeed && !isFalling) {	
						rigidbody2D.AddForce (movement * speed);	
						anim.SetFloat ("SpeedAnim", Math.Abs (MovementJoystick.GetAxis ("Horizontal")));	
				}

				}
	}
	void OnCollisionExit2D(){
				isFalling = true;	
			anim.SetBool ("Grounded", true);	
		}
		
		void OnCollisionStay2D(){
				isFalling = false;	
				anim.SetBool ("Grounded", false);	
		}
		
		void checkangle(){
		// A zero axis leaves the facing unchanged.
		if ( MovementJoystick.GetAxis ("Horizontal") > 0)
			{
				transform.eulerAngles = new Vector2(0f, 0f);
			}
			else if ( MovementJoystick.GetAxis ("Horizontal") < 0)
			{
				transform.eulerAngles = new Vector2(0f, 180f);
			}
		}
}
