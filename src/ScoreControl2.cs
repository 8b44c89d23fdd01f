using UnityEngine;
using UnityEngine.UI;
public class ScoreControl2 : MonoBehaviour {
	public Text Score;
				// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		// Shows the current enemy score every frame.
		Score.text =  Counter.enemyscore.ToString();
		}
}
