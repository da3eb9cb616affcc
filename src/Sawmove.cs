/*
 * Moves an object up and down 0.04 units per frame, turning 0.25 below and 0.5 above its start.
 */
using System; using System.Collections; using System.Collections.Generic; using UnityEngine;

public class Sawmove: MonoBehaviour {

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
        // cond starts at 0, so the object first goes down. The uneven limits put twice as much
        // travel above the start as below.
        if (transform.position.y <= objectstart.y - 0.25f){
            cond = 1;
        }
        if (cond == 1){
            transform.position = new Vector3 (transform.position.x,transform.position.y + 0.04f);
        }
        if(transform.position.y >= objectstart.y + 0.5f){
            cond = 0;
        }
        if(cond == 0){
            transform.position = new Vector3 (transform.position.x,transform.position.y - 0.04f);
        }
    }
}
