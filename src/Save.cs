/*
 * Calls DontDestroyOnLoad in Start so this object survives later scene loads.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;

public class Save : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(gameObject); 
    }

   
    void Update()
    {
        
    }

}
