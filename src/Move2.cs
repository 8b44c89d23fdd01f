/*
 * Controls a player with a flying mode. While the body is in contact, the joystick pushes it left
 * or right with a fixed force and a button jumps. When the static haveSmode is 1, pushing the
 * stick up lifts the body while its speed stays at most MaxJet. Start shows or hides the object S
 * to match haveSmode, and SuperC later sets the flag and shows S.
 */
using UnityEngine;
using NControl;
using System;

public class Move2 : MonoBehaviour {	
	public CNButton Button;
	public static int haveSmode = 0;
	public static Vector2 spawnPoint;
	public CNAbstractController MovementJoystick;
		private bool isFalling;	
		public AudioClip Jump;
		private Animator anim;
	public static GameObject S;
		public float jumpheight = 20;
		public float speed = 10;
	public float MaxSpeed = 20;
	public float MaxJet = 5;	
			// Use this for initialization
			void Start () {
		S = GameObject.Find ("S");
				spawnPoint = transform.position;
		Button.FingerTouchedEvent += delegate(CNAbstractController controller) {
			jumpin();
		};
				anim = GetComponent<Animator>();
			if (haveSmode == 0) {
				S.SetActive(false);
			}
			else{S.SetActive(true);}
			}
			void jumpin(){
			if (!isFalling) {
						audio.Play ();
					rigidbody2D.AddForce (new Vector2 (0, jumpheight * 5));
						}
			}
			void Update () {
			if(isFalling){
				anim.SetBool ("Grounded", true);		
				}
			checkangle();
			if(MovementJoystick.GetAxis ("Horizontal") > 0){
				if (rigidbody2D.velocity.magnitude <= MaxSpeed && !isFalling) {	
					// The force is speed times 2 whatever the tilt, so the default speed 10 pushes
					// with 20; tilt only feeds the animation.
					Vector2 moveen = new Vector2( 2, 0);
					rigidbody2D.AddForce(speed * moveen);
					anim.SetFloat ("SpeedAnim", Math.Abs (MovementJoystick.GetAxis ("Horizontal")));
					}
			}
			if(MovementJoystick.GetAxis ("Horizontal") < 0){
				if (rigidbody2D.velocity.magnitude <= MaxSpeed && !isFalling) {	
					Vector2 moveen = new Vector2( -2, 0);
					rigidbody2D.AddForce(speed * moveen);	
					anim.SetFloat ("SpeedAnim",Math.Abs (MovementJoystick.GetAxis ("Horizontal")));
					}
			}
			// Lift is a constant upward 20 and stops being added once total speed exceeds MaxJet,
			// so the climb levels off near that speed.
			if (rigidbody2D.velocity.magnitude <= MaxJet) {	
				if(haveSmode == 1){
				if (MovementJoystick.GetAxis("Vertical") > 0) {
					anim.SetLayerWeight(1,1);
					anim.SetBool ("Fly", true);
					Vector2 movement2 = new Vector2(0, 2);
					rigidbody2D.AddForce (movement2*10);
				}
			else{
				anim.SetBool ("Fly",false);
			}
				}
				else{
				// Without flying mode the fly layer is kept at zero weight.
				anim.SetLayerWeight(1,0);
				}
					}
			}
				void OnCollisionExit2D(){	
				isFalling = true;	
				}	
				void OnCollisionStay2D(){	
				isFalling = false;	
				anim.SetBool("Grounded", false);	
				}
				void checkangle(){
				if ( MovementJoystick.GetAxis ("Horizontal") > 0){
			transform.eulerAngles = new Vector2(0f, 0f);
			}
			else if ( MovementJoystick.GetAxis ("Horizontal") < 0){
			transform.eulerAngles = new Vector2(0f, 180f);
			}
		}
}
