/*
 * Shakes an object sideways 0.008 units per frame, turning 0.05 left and 0.05 right of its start.
 */
using System; using System.Collections; using System.Collections.Generic; using UnityEngine;

public class acidmove2: MonoBehaviour {

    private Vector3 objectstart;
    private int cond;

    void Start(){
        objectstart = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        move();
    }

    public void move(){
        // cond starts at 0, so it moves left first. A full leg covers 0.1 units, roughly 13
        // frames.
        if (transform.position.x <= objectstart.x - 0.05f){
            cond = 1;
        }
        if (cond == 1){
            transform.position = new Vector3 (transform.position.x + 0.008f,transform.position.y);
        }
        if (transform.position.x >= objectstart.x + 0.05f){
            cond = 0;
        }
        if(cond == 0){
            transform.position = new Vector3 (transform.position.x - 0.008f,transform.position.y);
        }
    }
}
