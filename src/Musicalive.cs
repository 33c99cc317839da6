/*
 * Each frame it looks up an object named Have and, if one exists, destroys the assigned Music
 * object.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;

public class Musicalive : MonoBehaviour
{
    public static bool Once = true;
    public GameObject Have;
    public GameObject Music;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Have = GameObject.Find("Have");
        if(Have!=null)
        {
            Destroy(Music, 0);
        }
    }
}
