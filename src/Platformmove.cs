/*
 * Slides an object left and right around its start, 0.02 units per frame, turning 0.5 units either
 * side.
 */
using System; using System.Collections; using System.Collections.Generic; using UnityEngine;

public class Platformmove: MonoBehaviour {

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
        // cond starts at 0, so the first steps go left. For example, from x=0 it steps to -0.5,
        // then moves right until x reaches 0.5.
        if (transform.position.x <= objectstart.x - 0.5f){
            cond = 1;
        }
        if (cond == 1){
            transform.position = new Vector3 (transform.position.x + 0.02f,transform.position.y);
        }
        if(transform.position.x >= objectstart.x + 0.5f){
            cond = 0;
        }
        if(cond == 0){
            transform.position = new Vector3 (transform.position.x - 0.02f,transform.position.y);
        }
    }
}
