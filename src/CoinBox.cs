/*
 * A coin pickup: a Player contact adds 10 score and 25 coins to the shared statics and removes the
 * coin at once, while a Thing contact removes it 10 seconds later.
 */
using UnityEngine;
using System.Collections;

public class CoinBox : MonoBehaviour 
{
    void Start() 
    {
       
    }
   
    void Update() 
    {
       
    }

     void OnCollisionEnter2D(Collision2D other) 
    {
        if (other.gameObject.tag == "Player") 
        {
            Counter.enemyscore += 10;
            CoinCOntrols.CoinNum += 25;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "Thing") 
        {
            StartCoroutine(CoinDes());
        }
    }

    IEnumerator CoinDes() 
    {
        yield return new WaitForSeconds(10);
        Destroy(gameObject);
    }
}
