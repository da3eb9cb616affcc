using System; using System.Collections; using System.Collections.Generic; using UnityEngine;

/// <summary>
/// Sends the object back to the spot it held at Start whenever it hits something tagged Death.
/// </summary>
public class Arrow : MonoBehaviour {
    public Rigidbody2D rb;
    GameObject gameob;
    private Vector3 objectposition;
    // Start is called before the first frame update
    void Start()
    {
        objectposition = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
    }


    void OnCollisionEnter2D(Collision2D collision){
        if(collision.gameObject.tag == "Death"){
            // Only the position is reset; any velocity on the rigidbody is kept.
            transform.position = objectposition;
        }
    }
}
