using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using UnityEngine.SceneManagement;

/// <summary>
/// Any Jump press on this screen returns to the scene at build index 0.
/// </summary>
public class Credits : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Jump")){
            SceneManager.LoadScene(0);
        }
    }
}
