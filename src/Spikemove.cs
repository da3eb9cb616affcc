/*
 * A spike that, 0.3 real seconds after the player touches it, becomes a Hazard and bobs between
 * its start and 0.32 above. It resets whenever the object named Player is tagged Respawn.
 */
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.Playables;

public class Spikemove: MonoBehaviour {
    private Rigidbody2D rb;
    private Vector3 objectstart;
    private int cond;
    public bool playercol = false;
    public bool start = false;
    // Start is called before the first frame update
    void Start()
    {
        objectstart = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // The reset clears both flags and sets the tag to Untagged, so the spike stays still and
        // untagged until touched again.
        if (GameObject.Find("Player").tag == "Respawn"){
            playercol = false;
            start = false;
            transform.position = objectstart;
            gameObject.tag = "Untagged";
        }
        if (playercol == true && start == true){
            move();
        }
    }
     void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player"){
            StartCoroutine(Time());
        }
    }
    private IEnumerator Time()
    {
        // move() needs both flags. playercol is set at once, but start comes only after the delay,
        // together with the Hazard tag.
        playercol = true;
        yield return new WaitForSecondsRealtime(0.3f);
        gameObject.tag = "Hazard";
        start = true;
    }
    public void move(){
        // At the start height cond becomes 1, and the spike climbs 0.02 per frame. At +0.32 it
        // descends back to the start, then climbs again.
        if (transform.position.y <= objectstart.y) {
            cond = 1;
        }
        if(cond == 1){
            transform.position = new Vector3(transform.position.x, transform.position.y + 0.02f, transform.position.z);
        }
        if(transform.position.y >= objectstart.y + 0.32f){
            cond = 0;
        }
        if(cond == 0){
            transform.position = new Vector3(transform.position.x,transform.position.y - 0.02f, transform.position.z);
        }
    } 
}
