using System; using System.Collections; using System.Collections.Generic; using UnityEngine;

/// <summary>
/// Makes one extra copy of the object named StoneBlock when the scene starts.
/// </summary>
public class Dontdestroy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Instantiate(GameObject.Find("StoneBlock"));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
