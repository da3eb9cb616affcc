using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.Playables; using UnityEngine.SceneManagement;

/// <summary>
/// Touching this object sends the player straight to the scene named Scene4.
/// </summary>
public class death : MonoBehaviour {
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter2D(Collision2D collision){
        if(collision.gameObject.tag == "Player"){
            SceneManager.LoadScene("Scene4");
        }
    }
}
