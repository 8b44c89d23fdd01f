using UnityEngine;
using UnityEngine.UI;
public class Coincontrol2 : MonoBehaviour {
public Text Coins;	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the coin count for this session every frame.
		Coins.text = CoinCOntrols.CoinNum.ToString ();
	}
}
