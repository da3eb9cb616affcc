using System; using System.Collections; using System.Collections.Generic; using UnityEngine;

/// <summary>
/// Walks right on the menu at 0.03 units per frame and returns to its start when it hits a
/// Platform.
/// </summary>
public class walkmenu : MonoBehaviour
{
    private Vector3 objectstart;
    public Animator animator;

    // Start is called before the first frame update
    void Start()
    {
        objectstart = transform.position;
    }
    void OnCollisionEnter2D (Collision2D collision)
    {
        if(collision.gameObject.tag == "Platform"){
            transform.position = objectstart;
        }
    }
    // Update is called once per frame
    void Update()
    {
        move();
    }
    public void move(){
        transform.position = new Vector3 (transform.position.x + 0.03f,transform.position.y);
        // Sets the moving trigger every frame so the walk animation keeps running.
        animator.SetTrigger("moving");
    }
}
