/*
 * Coin pickup. Touching the Player adds 5 to both the score and the coin count, then destroys the
 * coin. Touching a Thing destroys it after ten seconds.
 */
using UnityEngine;
using System.Collections;

public class Coin : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	    
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if(other.gameObject.tag == "Player")
		{
            Counter.enemyscore = Counter.enemyscore + 5;
            CoinCOntrols.CoinNum += 5;
			Destroy(gameObject);
		}
		if (other.gameObject.tag == "Thing")
		{
            StartCoroutine(DestroyAfterDelay());
            
		}
	}
    IEnumerator DestroyAfterDelay()
    {
        yield return new WaitForSeconds(10.0f);
        Destroy(gameObject);
    }
}
