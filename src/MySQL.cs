/*
 * Fetches the high score text from highscoreURL once at start and shows it in score. If the
 * request fails, it prints the error instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class MySQL : MonoBehaviour {
	public Text score;

	public string highscoreURL="http://203.0.113.10/scripts/display.php";


	// Use this for initialization
	void Start () {

		StartCoroutine(GetScores());
	}
	IEnumerator GetScores(){
		WWW hs_get=new WWW(highscoreURL);
		yield return hs_get;
		if (hs_get.error!=null){
			print("There was an error getting the high score: "+ hs_get.error);
		}
		else 
			score.text = hs_get.text;
	}
}
