/*
 * Wires the main menu buttons. Start resets the shared scene index to 0. A Start-tagged button
 * then loads build index 1, and a Config-tagged button loads index 7.
 */
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using UnityEngine.SceneManagement;

public class menu : MonoBehaviour {
    // Start is called before the first frame update
    public Button yourButton;
    
    void Start(){
        Index.GlobalVariables.currentscene = 0;
        Button btn = yourButton.GetComponent<Button>();
        if(btn.tag == "Start"){
            btn.onClick.AddListener(startgame);
        }
        else if(btn.tag == "Config"){
            btn.onClick.AddListener(hidemenu);
        }
    }

    void startgame(){
        // Since Start set currentscene to 0, this loads build index 1.
        SceneManager.LoadScene(Index.GlobalVariables.currentscene + 1);
    }
    void hidemenu(){
        SceneManager.LoadScene(7);
    }
}
