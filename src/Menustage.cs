using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.SceneManagement;

/// <summary>
/// The Cancel button returns to the menu at build index 0 from any scene holding this.
/// </summary>
public class Menustage : MonoBehaviour
{
    /// <summary>
    /// Not read anywhere in this class.
    /// </summary>
    public int scenenumber;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        this.menu();
    }

    void menu(){
    if (Input.GetButtonDown("Cancel")){
    SceneManager.LoadScene(0);
    }
    }
}
