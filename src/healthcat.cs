/*
 * Keeps the player's health in a static value shared with pickups, hides one of three icons per
 * lost point and shows a text line for two seconds. Bullets and knives end the run at zero by
 * saving collected coins and loading the point-checking scene. An enemy touch moves the player and
 * camera to the spawn point, or at zero saves the score and returns to the menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class healthcat : MonoBehaviour {
	public Image zytko;
	public Image zytko2;
	public Image zytko3;

	public static float curHealth;
	public float maxHealth;
	public Text Articulate;
	private int czojs;
	public GameObject prefab;
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes its maximum, so czojs is 2 or 3.
		czojs = Random.Range(2,4);
		Articulate.text = "Let's Go!";
		StartCoroutine (ShowArticulate ());
		
				curHealth = maxHealth;
		}
		
	/// <summary>
	/// Hides the icon for the point just lost: at 2 it hides zytko, at 1 zytko2 and at 0 zytko3.
	/// </summary>
	void HealtHandle(){
		if (curHealth == 2) {
			zytko.enabled = false;
		}
		if (curHealth == 1) {
			zytko2.enabled = false;
		}
		if (curHealth  == 0) {
			zytko3.enabled = false;
		}
		}
	void HealtHandle2(){
		if (curHealth == 1) {
			zytko.enabled = false;
			zytko2.enabled = false;
		}
		if (curHealth  <= 0) {
			zytko3.enabled = false;
		}
		if(curHealth == 2){
			zytko2.enabled = false;
			zytko3.enabled = false;
		}
	}
		void OnTriggerEnter2D(Collider2D other){
				if (other.gameObject.tag == "Bullet") {
						curHealth -=1;
						if(curHealth >0){
							HealtHandle();
						}
						// Bullets check for exactly zero, while the knife branch uses <= 0 because
						// a two-point hit from 1 reaches -1.
						if(curHealth == 0)
						{
							HealtHandle();
							PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + CoinCOntrols.CoinNum);
							Application.LoadLevel("PointChecking");
						}
						
				}
				if (other.gameObject.tag == "Knife") {
					Instantiate(prefab);
						if(Manager.EnemyAddres == 0){
							curHealth -=1;
						}
						else if(Manager.EnemyAddres == 1){
							// A two-point hit skips a value, so HealtHandle2 hides both icons; for
							// example, going from 3 to 1 hides zytko and zytko2.
							curHealth -=2;
							HealtHandle2();
						}
						else if(Manager.EnemyAddres == 2){
							curHealth -=1;
						}
						if(curHealth >0){
							HealtHandle();						
							Articul ();
						}
						if(curHealth <=0)
						{
							HealtHandle();
							PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + CoinCOntrols.CoinNum);
							// Zero makes Articul show the defeat line.
							czojs = 0;
							Articul ();
						Application.LoadLevel("PointChecking");
						}
				}
						if(other.gameObject.tag == "Enemy") {
							curHealth -=1;
						reset();
							if(curHealth >0){
								HealtHandle();
						GameObject.Find ("Gracz").transform.position = Move.spawnPoint;
							}
							if(curHealth ==0)
							{
								HealtHandle();
								PlayerPrefs.SetInt ("Score", Counter.enemyscore);
								Application.LoadLevel("MenuPre");
							}
						}
		}
	void reset(){
		
		// Moves the camera to the spawn point at a fixed depth of -5.97.
		GameObject.Find ("Cam").transform.position = new Vector3 (Move.spawnPoint.x,Move.spawnPoint.y,-5.97f);
		}
	/// <summary>
	/// At zero shows the defeat line; otherwise it draws a new 2 or 3, which picks one of two angry
	/// lines.
	/// </summary>
	void Articul(){

		if(czojs == 0){
			Articulate.text = "Noooo!";
			StartCoroutine (ShowArticulate ());
		}
		else{
			czojs = Random.Range(2,4);
		}

		if(czojs == 2){
			Articulate.text = "Don't mess with me!";
			StartCoroutine (ShowArticulate ());
		}
		else if(czojs ==3){
			Articulate.text = "I'm soo angry!";
			StartCoroutine (ShowArticulate ());
		}
		
		}
		IEnumerator ShowArticulate(){
		Articulate.enabled = true;
				yield return new WaitForSeconds (2);
		Articulate.enabled = false;
		}
}
