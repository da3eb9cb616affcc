/*
 * Holds a block still until the player touches it, then frees it to fall, and puts it back
 * whenever the player respawns.
 */
using System; using System.Collections; using System.Collections.Generic; using UnityEngine;

public class Gravity : MonoBehaviour {
    private Rigidbody2D rigidbody;
    private BoxCollider2D bc;
    public WaitForSecondsRealtime time;
    private Vector3 objectstart;
    private Quaternion objectangles;
    public int test = 0;

    // Start is called before the first frame update
    void Start()
    {
        objectstart = transform.position;
        objectangles = transform.rotation;
        rigidbody = gameObject.GetComponent<Rigidbody2D>();
        bc = gameObject.GetComponent<BoxCollider2D>();
        test = 0;
    }
    void Update(){
        // While the object named Player carries the Respawn tag, this runs every frame. It
        // restores the start pose, re-enables the collider and freezes all motion.
        if (GameObject.Find("Player").tag == "Respawn"){
            bc.enabled = true;
            transform.position = objectstart;
            transform.rotation = objectangles;
            rigidbody.constraints = RigidbodyConstraints2D.FreezeAll;
        }
    }
    void OnCollisionEnter2D(Collision2D collision){
        if ( collision.gameObject.tag == "Player" ) {
            StartCoroutine (Time());
        }
        if(collision.gameObject.tag == "Death"){
            // With its collider off after meeting a Death object, the block no longer collides
            // with anything. Update turns the collider back on at respawn.
            bc.enabled = false;
        }
    }
    private IEnumerator Time()
    {
        yield return new WaitForSecondsRealtime(0.4f);
        // Each assignment replaces the one before it. After the 0.4 s wait only X position stays
        // frozen, so the block can fall straight down and turn.
        rigidbody.constraints = RigidbodyConstraints2D.None;
        rigidbody.constraints = RigidbodyConstraints2D.FreezeRotation;
        rigidbody.constraints = RigidbodyConstraints2D.FreezePositionX;
    }
}
