using System; using System.Collections; using System.Collections.Generic; using UnityEngine;

/// <summary>
/// Slides right at a fixed 0.03 units per frame and jumps back to its start on hitting a Platform.
/// </summary>
public class Ball : MonoBehaviour {
    private Rigidbody2D rb;
    private Vector3 objectstart;
    private int cond;
    public bool playercol;

    // Start is called before the first frame update
    void Start()
    {
        objectstart = transform.position;
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Platform" ){
            transform.position = objectstart;
        }
    }
    // Update is called once per frame
    void Update()
    {
        move();
    }
    public void move(){
            // Building the vector from x and y sets z to 0 each frame.
            transform.position = new Vector3 (transform.position.x + 0.03f,transform.position.y);
    }
}
