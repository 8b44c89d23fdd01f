using UnityEngine;

public class AddCoins : MonoBehaviour {

    public void add()
    {
        // Adds 5500 to the saved coin total; a missing key reads as 0.
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 5500);
    }
	// Update is called once per frame
	void Update () 
	{
	
	}
}
