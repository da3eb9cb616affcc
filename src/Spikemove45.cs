/*
 * Triggered and reset like Spikemove, but with a 0.4 s delay and a diagonal path. Each frame it
 * moves 0.01 up and 0.01 left until 0.2 above its start, then 0.01 down and 0.01 right until it is
 * back.
 */
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.Playables;

public class Spikemove45: MonoBehaviour {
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
        // Restoring objectstart also clears any sideways drift built up by the diagonal motion.
        if (GameObject.Find("Player").tag == "Respawn"){
            playercol = false;
            start = false;
            transform.position = objectstart;
            gameObject.tag = "Untagged";
        }
        // Movement waits for both flags, and start is set only after Time() has tagged the spike
        // Hazard.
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
        playercol = true;
        yield return new WaitForSecondsRealtime(0.4f);
        gameObject.tag = "Hazard";
        start = true;
    }
    public void move(){
        if (transform.position.y <= objectstart.y) {
            cond = 1;
        }
        if(cond == 1){
            // The two assignments make one diagonal step. The equal offsets keep the path at 45
            // degrees toward the upper left, so reaching +0.2 in y also means 0.2 left.
            transform.position = new Vector3(transform.position.x, transform.position.y + 0.01f, transform.position.z);
            transform.position = new Vector3(transform.position.x - 0.01f, transform.position.y, transform.position.z);
        }
        if(transform.position.y >= objectstart.y + 0.2f){
            cond = 0;
        }
        if(cond == 0){
            transform.position = new Vector3(transform.position.x,transform.position.y - 0.01f, transform.position.z);
            // The mirrored step retraces the same line down and to the right.
            transform.position = new Vector3(transform.position.x + 0.01f, transform.position.y, transform.position.z);
        }
    } 
}
