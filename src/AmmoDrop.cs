/*
 * Spawns a copy of the Ammo prefab at this object's position every 9 to 13 seconds, drawing a new
 * interval after each spawn.
 */
using UnityEngine;

public class AmmoDrop: MonoBehaviour
{
    float timer;
    public Rigidbody2D Ammo;
    void Start()
    {
        timer = Random.Range(9.0f,13.0f);
    }
    void Update()
    {
        timer -= Time.deltaTime;
        if (timer <= 0.0f)
        {
            SpawnAmmo();
            timer = Random.Range(9.0f, 13.0f);
        }
    }
    void SpawnAmmo()
    {
        Instantiate(Ammo, transform.position, transform.rotation);
    }
}
