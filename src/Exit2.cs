/*
 * Level exit: when an object tagged Head enters its trigger, the Win scene is loaded.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.SceneManagement;
public class Exit2 : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag=="Head")
        {
            SceneManager.LoadScene("Win");
        }
    }
}
