using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.Playables; using UnityEngine.SceneManagement;

/// <summary>
/// Level goal: on player contact loads the next scene in build order.
/// </summary>
public class Nextstage : MonoBehaviour {
    public int scenenumber;

    // Start is called before the first frame update
    void Start()
    {
        // Records the current level so Gameover can reload it on retry.
        Index.GlobalVariables.currentscene = SceneManager.GetActiveScene().buildIndex;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter2D (Collision2D collision)
        {
            if(collision.gameObject.tag == "Player"){
                // The last scene in the build list has no next index to load.
                SceneManager.LoadScene(Index.GlobalVariables.currentscene + 1);
            }
        }
}
