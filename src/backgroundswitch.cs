using System; using System.Collections; using System.Collections.Generic; using UnityEngine;

/// <summary>
/// Counts player contacts and shows one of three backgrounds in turn.
/// </summary>
public class backgroundswitch : MonoBehaviour {
    private int bg;
    GameObject bg1;
    GameObject bg2;
    GameObject bg3;

    // Start is called before the first frame update
    void Start()
    {
        // Start throws nothing if a name is not found, but changebg will then fail on a null
        // object each frame.
        bg1 = GameObject.Find("BG1");
        bg2 = GameObject.Find("BG2");
        bg3 = GameObject.Find("BG3");
    }
    void OnCollisionEnter2D (Collision2D collision)
    {
        if(collision.gameObject.tag == "Player" ){
            // Every separate contact counts, so touching twice quickly skips a background.
            bg++;
        }
    }
    // Update is called once per frame
    void Update()
    {
        changebg();
    }

   private void changebg(){
        if (bg == 0){
            bg1.SetActive(true);
            bg2.SetActive(false);
            bg3.SetActive(false);
        }
        if (bg == 1){
            bg1.SetActive(false);
            bg2.SetActive(true);
            bg3.SetActive(false);
        }
        if (bg == 2){
            bg1.SetActive(false);
            bg2.SetActive(false);
            bg3.SetActive(true);
        }
        // From the third contact on the counter wraps round to 0, 1 or 2; that view shows on the next frame.
        if (bg >= 3){
            bg %= 3;
        }
    }
}
