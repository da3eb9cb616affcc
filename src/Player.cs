using System; using System.Collections; using System.Collections.Generic; using UnityEngine;

/// <summary>
/// Reads input each frame to walk, face and jump the player.
/// </summary>
public class Player : MonoBehaviour {
    public float speed;
    public int jumpspeed;
    public Animator animator;
    public bool moving;
    public Rigidbody2D rigidbody;
    public SpriteRenderer sprite;
    public bool onground;
    AudioSource source;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator> ();
        sprite = GetComponent<SpriteRenderer> ();
        rigidbody = GetComponent<Rigidbody2D> ();
        source = GetComponent<AudioSource>();
        // These values replace any set in the inspector.
        jumpspeed = 15;
        speed = 2.5f;
        onground = false;
    }

    // Update is called once per frame
    void Update()
    {
        move();
    }
    public void move(){
        // player just stays there
        if(!moving){
            animator.SetTrigger("stopped");
        }
        // if spacebar is no longer pressed
        if( Input.GetButtonUp("Jump") || Input.GetAxisRaw("Horizontal") == 0) {
            moving = false;
        }
        // if player press right arrow key
        if(Input.GetAxisRaw("Horizontal") > 0)
        {
            moving = true;
            // Movement scales by deltaTime: at speed 2.5 and 60 frames a second each frame moves
            // about 0.042 units.
            transform.Translate( Vector2.right * speed * Time.deltaTime);
            transform.eulerAngles = new Vector2 (0, 0);
            animator.SetTrigger("moving");
        }
        // if player press left arrow key
        if(Input.GetAxisRaw("Horizontal") < 0)
        {
            moving = true;
            // Negating Vector2.left gives a right vector; with the 180 degree turn, Translate in
            // local space moves the player left.
            transform.Translate( - Vector2.left * speed * Time.deltaTime);
            transform.eulerAngles = new Vector2 (0, 180);
            animator.SetTrigger("moving");
        }

        // if spacebar is pressed, it actually presses it and add force up
        if( Input.GetButtonDown("Jump") && onground ) {
            moving = true;
            // Force is added once, in the default Force mode, so the jump height depends on the
            // body's mass.
            rigidbody.AddForce (Vector2.up * jumpspeed);
            animator.SetTrigger("jumping");
            source.PlayDelayed(0f); 
        }
    }

    void OnCollisionEnter2D(Collision2D collision){
        if (collision.gameObject.tag == "Jump"){
            // Landing on a Jump object raises the next jump force to 20; touching anything else
            // sets it back to 15.
            jumpspeed = 20;
        }
        else{
            jumpspeed = 15;
        }
    }
    void OnCollisionStay2D(Collision2D collision){
        // Only a surface below the player, whose normal points up, counts as ground.
        foreach (ContactPoint2D contact in collision.contacts){
            if (contact.normal.y > 0.5f){
                onground = true;
            }
        }
    }

    void OnCollisionExit2D(Collision2D collision){
        // Leaving any one collider clears the flag even if another is still touched.
        onground = false;
    }
}
