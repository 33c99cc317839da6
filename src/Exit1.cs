using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Level exit that takes the head to "Game22".
/// </summary>
public class Exit1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Only the head counts; body segments passing through do nothing.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag=="Head")
        {
            SceneManager.LoadScene("Game22");
        }
    }
}
