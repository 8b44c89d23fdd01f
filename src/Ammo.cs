/*
 * Pickup that, on touching the Player, adds 5 to the shared score and ammo to the shared count,
 * then destroys itself. Touching a Thing destroys it ten seconds later.
 */
using UnityEngine;
using System.Collections;

public class Ammo : MonoBehaviour {
    private IEnumerator DestroyAfterDelay()
    {
        yield return new WaitForSeconds(10.0f);
        Destroy(gameObject);
    }
    void Start()
    {

    }
    void Update()
    {

    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Thing")
        {
            StartCoroutine(DestroyAfterDelay());
        }
        if (other.gameObject.tag == "Player")
        {
            Counter.enemyscore = Counter.enemyscore + 5;
            // At 3 or more the refill is 40 rounds instead of 20.
            if (GoHarder.HT >= 3)
            {
                AmmoManager.amunicja = AmmoManager.amunicja + 40;
            }
            else AmmoManager.amunicja = AmmoManager.amunicja + 20;
            Destroy(gameObject);
        }
    }
}
