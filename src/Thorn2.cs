/*
 * Moving spike that slides left and right over three units and loads the End scene when the head
 * or a body segment touches it.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.SceneManagement;
public class Thorn2 : MonoBehaviour
{
    public float x1;
    public float x2;
    public GameObject Body;
    public float speed = 3;
    // Start is called before the first frame update
    void Start()
    {
        x1 = gameObject.transform.position.x;
        x2 = x1 - 3;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += Vector3.left * speed * Time.deltaTime;
        // From a start x of 0 it moves left at 3 per second, turns once x reaches -3.1 and turns
        // again at 0.1.
        if (transform.position.x <= x2 - 0.1 || transform.position.x >= x1 + 0.1)
        {
            speed = -speed;
        }
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Head" || other.tag == "Body")
        {
            SceneManager.LoadScene("End");
        }
    }
}
