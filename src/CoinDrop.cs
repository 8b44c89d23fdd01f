/*
 * Spawns a copy of the Coin prefab at this object's position and rotation after a random wait of
 * 10 to 20 seconds, then starts a new wait.
 */
using UnityEngine;

public class CoinDrop : MonoBehaviour 
{
    public Rigidbody2D Coin;
    private float timer;
   
    void Start () 
    {
        timer = Random.Range(10f, 20f);
    }
   
    void Update () 
    {
        timer -= Time.deltaTime;
        if (timer <= 0) 
        {
            Dropping();
            timer = Random.Range(10f, 20f);
        } 
    }
   
    void Dropping() 
    {
        Instantiate(Coin, transform.position, transform.rotation);
    }
}
