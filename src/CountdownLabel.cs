using UnityEngine;
using UnityEngine.UI;

public class CountdownLabel : MonoBehaviour {
	private Text text;
	private float A;

	// Use this for initialization
	void Start () {
		text = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		// F0 rounds to whole seconds: 4.6 shows as 5.
		text.text = Move.timeLeft.ToString ("F0");
	}
}
