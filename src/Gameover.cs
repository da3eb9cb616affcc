/*
 * Wires one button by its tag. Start reloads the build index last stored in
 * Index.GlobalVariables.currentscene, Menu loads index 0, and any other tag gets no listener.
 */
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using UnityEngine.SceneManagement;

public class Gameover : MonoBehaviour {
    // Start is called before the first frame update
    public Button yourButton;

    void Start() {
        Button btn = yourButton.GetComponent<Button>();
        if(btn.tag == "Start"){
            btn.onClick.AddListener(startgame);
        }
        else if(btn.tag == "Menu"){
            btn.onClick.AddListener(menu);
        }
    }

    void startgame(){
        SceneManager.LoadScene(Index.GlobalVariables.currentscene);
    }
    void menu(){
        SceneManager.LoadScene(0);
    }
}
