using System; using System.Collections; using System.Collections.Generic; using UnityEngine;

/// <summary>
/// Turns the object about z by 3 degrees every frame, so spin speed follows frame rate.
/// </summary>
public class Saw : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Spin();
    }

    public void Spin(){
        transform.Rotate(new Vector3(0,0,1),3);
    }
}
