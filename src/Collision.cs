/*
 * Tracks the player's lives. Touching a Hazard- or Death-tagged object costs one life, puts the
 * object back at its starting spot and tags it Respawn for half a second. Each frame the heart
 * icons follow the count, and reaching zero loads the Gameover scene.
 */
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.SceneManagement;

public class Collision : MonoBehaviour {
    public Animator animator;
    public int life = 3;
    public ScriptableObject script;
    public float speed;
    public SpriteRenderer sprite;
    public Rigidbody2D rb;
    public GameObject lifh1;
    public GameObject lifh2;
    public GameObject lifh3;
    private Vector3 objectposition;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator> ();
        sprite = GetComponent<SpriteRenderer> ();
        rb = GetComponent<Rigidbody2D> ();
        objectposition = transform.position;
        lifh1 = GameObject.Find("heart1");
        lifh2 = GameObject.Find("heart2");
        lifh3 = GameObject.Find("heart3");
    }
    void Update(){
        heartcount();
    }
    void OnCollisionEnter2D (Collision2D collision)
    {
        if (collision.gameObject.tag == "Hazard"){
            life--;
            // objectposition is captured once in Start, so every hit returns to the same spot.
            transform.position = objectposition;
            // For 0.5 real seconds Gravity and Spikemove see the Respawn tag on the object named
            // Player and reset themselves. Respawn() then sets the tag back to Player.
            this.gameObject.tag = "Respawn";
            StartCoroutine(Respawn());
        }
        if (collision.gameObject.tag == "Death"){
            life--;
            transform.position = objectposition;
            this.gameObject.tag = "Respawn";
            StartCoroutine(Respawn());
        }
        if (collision.gameObject.tag == "Jump"){
            speed = 20;
        }
    }

    /// <summary>
    /// Hearts switch off from heart1 upward as lives drop. At 2 only heart1 is hidden, and at 1
    /// heart1 and heart2 are hidden. Any other value leaves them unchanged.
    /// </summary>
    public void heartcount(){
        if (life == 3){
            lifh1.SetActive(true);
            lifh2.SetActive(true);
            lifh3.SetActive(true);
        }
        if (life == 2){
            lifh1.SetActive(false);
            lifh2.SetActive(true);
            lifh3.SetActive(true);
        }
        if (life == 1){
            lifh1.SetActive(false);
            lifh2.SetActive(false);
            lifh3.SetActive(true);
        }
        // While life stays 0, a new Delay starts on every frame until the scene load takes effect.
        if (life == 0){
            StartCoroutine(Delay());
        }
    }

    private IEnumerator Delay(){
        yield return new WaitForSecondsRealtime(0.1f);
        SceneManager.LoadScene("Gameover");
}
    private IEnumerator Respawn(){
        yield return new WaitForSecondsRealtime(0.5f);
        this.gameObject.tag = "Player";
    }
}
