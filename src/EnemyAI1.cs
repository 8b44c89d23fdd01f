/*
 * A shooting enemy that faces, chases and fires at the player. Each unpaused frame it applies
 * death first, then uses the vertical gap to the player to gate two stages: a narrow band where it
 * fires on a random 0.1 to 2 second timer, and a wider band where it walks toward the player.
 * Collision callbacks set the grounded flag, and bullet triggers lower Health.
 */
using UnityEngine;
using System.Collections;

public class EnemyAI1 : MonoBehaviour
{
    public Transform player;
    public Component fire;
    const float RotateSpeed = 15f;
    /// <summary>
    /// Health is reset to 3 in Start, so the inspector value is not kept, and each Bullet trigger
    /// removes 1.
    /// </summary>
    public float Health, Speed = 5f;
    public Animator Animatorx;
    public Laser BulletPerfab; 
    Transform _shootFromPoint;
    public Transform ShootTo;
    public float MinDist = 5;
    private float MaxSpeed  = 5f;
    private float MaxSpeedInWalk  = 4f;
    public float MaxDist = 10;
    Transform _transformCache;
    private float timer;
    public AudioClip FireSound;
    public int checkgo = 1;
    public float Enemy_Speed;
    bool isFalling = true;

    int loss = 0;
    public Rigidbody2D Coina;
    public Transform PatrolStart, PatrolEnd;

    void Start()
    {
        Health = 3;
        timer = Random.Range(0.1f, 2.0f);
        _transformCache = GetComponent<Transform>();
        // Shots start from the first child, so the object needs at least one child or GetChild
        // throws.
        _shootFromPoint = _transformCache.GetChild(0);
    }

    void Update()
    {
        if (Time.timeScale != 0) {


        timer -= Time.deltaTime;
        // Death is checked before movement; Destroy takes effect at frame end, so the rest of this
        // frame still runs.
        Die();
        // Fires only with the player between 1.5 below and 2.248 above, within MaxDist, and
        // Move.isFalling false; an expired timer stays negative, so it fires at once when these
        // hold again.
        if (((player.transform.position.y - transform.position.y) < 2.248f)) {
            if (((player.transform.position.y - transform.position.y) > -1.5f)) {
        checkangle();
        if (Vector3.Distance(transform.position, player.position) <= MaxDist)
        {
            if (Move.isFalling == false)
            {
                if (timer <= 0)
                    {
                    FireLaser();
                    StartCoroutine(LightUp());
                    timer = Random.Range(0.1f, 2.0f);
                    }
            }
           }
        }
       }
       // Chase band of 5 either way: beyond MinDist and grounded it pushes toward the player,
       // otherwise a grounded enemy is stopped dead.
       if (((player.transform.position.y - transform.position.y) < 5f)) {
            if (((player.transform.position.y - transform.position.y) > -5f)) {
            checkangle();
           if (Vector3.Distance(transform.position, player.position) >= MinDist && isFalling == false)
            {
           // Force is added only while speed is at most MaxSpeed, which caps acceleration rather
           // than clamping velocity.
           if (GetComponent<Rigidbody2D>().velocity.magnitude <= MaxSpeed)
            {
                    goforhim();
           }
           if (GetComponent<Rigidbody2D>().velocity.magnitude != 0)
            {
             Animatorx.SetBool("IsMoving", true);
            }
          } else {
              if (isFalling == false) {
              GetComponent<Rigidbody2D>().velocity = Vector2.zero;
              Animatorx.SetBool("IsMoving", false);
              }
          }
            }

            }
           }
    }

    void LossCoin() {
        // Int Random.Range excludes its maximum, so this gives -1 or 0 plus 1: a coin 1 time in 2.
        loss = Random.Range(-1, 1) + 1;

        if (loss == 1) {
            Instantiate(Coina, transform.position, transform.rotation);
        }

    }

    void goforhim() {
        // Compares own localPosition.x with the world x of Gracz; the push is 2 times Enemy_Speed
        // sideways, e.g. 6 with speed 3, and none when x is equal.
        if (transform.localPosition.x < GameObject.Find("Gracz").transform.position.x) {
            Vector2 speed = new Vector2(2,0);
            GetComponent<Rigidbody2D>().AddForce(speed * Enemy_Speed);
        }
        if (transform.localPosition.x > GameObject.Find("Gracz").transform.position.x) {
            Vector2 speed = new Vector2(-2,0);
            GetComponent<Rigidbody2D>().AddForce(speed * Enemy_Speed);
        }
    }

    void checkangle() {
          // Yaw 0 when the player is to the right, 180 when to the left; equal x keeps the current
          // facing.
          if (transform.localPosition.x < GameObject.Find("Gracz").transform.position.x) {
            transform.eulerAngles = new Vector2(0, 0);
        } else if (transform.localPosition.x > GameObject.Find("Gracz").transform.position.x) {
            transform.eulerAngles = new Vector2(0, 180);
        }
    }

    IEnumerator LightUp()
    {
        // Shows the fire renderer as a 0.1 second muzzle flash after each shot.
        fire.renderer.enabled = true;
        yield return new WaitForSeconds(0.1f);
        fire.renderer.enabled = false;
    }
    
    IEnumerator RotateCoroutine (Vector3 direction)
    {
        do
        {
            _transformCache.up = Vector3.Lerp(_transformCache.up, direction, RotateSpeed * Time.deltaTime);
            yield return null;
        }
        while ((direction - _transformCache.up).sqrMagnitude > 0.2f);
    }

    public void FireLaser()
    {
        audio.clip = FireSound;
        audio.Play();
        // LookAt resets the point's rotation before each shot, so the Euler(0,90,90) applied to it
        // below does not accumulate between shots.
        _shootFromPoint.LookAt (ShootTo);
        GameObject bulletGameObject = BulletPerfab.gameObject;
        Vector3 position = _shootFromPoint.position;
        Quaternion rotation = _shootFromPoint.rotation *= Quaternion.Euler (0, 90, 90); 
        Instantiate (bulletGameObject, position, rotation);
    }

    /// <summary>
    /// Ending any contact marks the enemy as falling until the next OnCollisionStay2D clears it,
    /// which blocks both chasing and stopping.
    /// </summary>
    void OnCollisionExit2D() {
        isFalling = true;
    }

    void OnCollisionStay2D() {
        isFalling = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Bullet")
        {
            StartCoroutine("Hit");
            Health -= 1;
        }
    }

    /// <summary>
    /// Weights animator layer 1 to full for 0.1 seconds as a hit flash.
    /// </summary>
    IEnumerator Hit()
    {
       Animatorx.SetLayerWeight(1, 1.0f);
       yield return new WaitForSeconds(0.1f);
       Animatorx.SetLayerWeight(1, 0.0f);
    }

    void Die()
    {
        if (Health <= 0)
        {
            LossCoin();
            Counter.piesel += 1;
            Counter.enemyscore += 20;
            Destroy(gameObject);
        }


    }

    /// <summary>
    /// Patrol by flag: checkgo 0 pushes right at half force until x passes PatrolStart, then 1
    /// pushes left until x drops below PatrolEnd; both branches can run in one call.
    /// </summary>
    void Walking() {
        if (checkgo == 0) {
            if (transform.position.x != PatrolStart.transform.position.x) {
            if (GetComponent<Rigidbody2D>().velocity.magnitude <= MaxSpeedInWalk) {
            Vector2 speed = new Vector2(2,0);
            GetComponent<Rigidbody2D>().AddForce(speed * Enemy_Speed * 0.5f);
            Animatorx.SetBool("IsMoving", true);
            transform.eulerAngles = new Vector2(0, 0);
            }
            if (transform.position.x > PatrolStart.transform.position.x) {
                checkgo = 1;
                Animatorx.SetBool("IsMoving", false);
            }
        }
        }
            if (checkgo == 1) {
            if (transform.position.x != PatrolEnd.transform.position.x) {
            if (GetComponent<Rigidbody2D>().velocity.magnitude <= MaxSpeedInWalk) {
            Vector2 speed = new Vector2(-2,0);
            GetComponent<Rigidbody2D>().AddForce(speed * Enemy_Speed * 0.5f);
            Animatorx.SetBool("IsMoving", true);
            transform.eulerAngles = new Vector2(0, 180);
            }
            if (transform.position.x < PatrolEnd.transform.position.x) {
                checkgo = 0;
                Animatorx.SetBool("IsMoving", false);
            }
        }
        }
    
    }

}
