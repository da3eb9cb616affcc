using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.Playables; using UnityEngine.SceneManagement;

/// <summary>
/// Passes straight to the next scene in build order as soon as it starts.
/// </summary>
public class startgame : MonoBehaviour
{
    public int scenenumber;
    // Start is called before the first frame update
    void Start()
    {
        // The field is overwritten here, so any inspector value is ignored.
        scenenumber = SceneManager.GetActiveScene().buildIndex;
        SceneManager.LoadScene(scenenumber + 1);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
