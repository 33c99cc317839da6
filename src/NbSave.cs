/*
 * Keeps one background-music object across scenes: the first Start makes a persistent clone named
 * clone, and every instance then destroys its own MusicBk once that clone is found.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;

public class NbSave : MonoBehaviour
{
    GameObject clone;
    public GameObject MusicBk;
    public static bool isHave = false;
    public GameObject find;
    void Start()
    {
        if(isHave==false)
        {
            clone = Instantiate(MusicBk, transform.position, transform.rotation);
            clone.name = "clone";
            isHave = true;
            DontDestroyOnLoad(clone);
        }
    }

    void Update()
    {
        find = GameObject.Find("clone");
        if(find!=null)
        {
            Destroy(MusicBk, 0);
        }
        
    }
}
