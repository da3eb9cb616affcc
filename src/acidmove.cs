/*
 * Drifts an object on a shallow diagonal. Each frame it moves 0.005 right and 0.002 up until 0.02
 * right of start, then 0.005 left and 0.002 down until 0.02 left.
 */
using System; using System.Collections; using System.Collections.Generic; using UnityEngine;

public class acidmove: MonoBehaviour {

    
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
        // cond starts at 0, so motion begins leftward. Each full leg spans 0.04 in x, about 8
        // frames, and y moves in step with x.
        if (transform.position.x <= objectstart.x - 0.02f){
            cond = 1;
        }
        if (cond == 1){
            transform.position = new Vector3 (transform.position.x + 0.005f,transform.position.y);
            transform.position = new Vector3 (transform.position.x,transform.position.y + 0.002f);
        }
        if(transform.position.x >= objectstart.x + 0.02f){
            cond = 0;
        }
        if(cond == 0){
            transform.position = new Vector3 (transform.position.x - 0.005f,transform.position.y);
            transform.position = new Vector3 (transform.position.x,transform.position.y - 0.002f);
        }
    }
}
