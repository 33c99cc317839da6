/*
 * Moving spike that bobs up and down over three units and loads the End scene when the head or a
 * body segment touches it.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.SceneManagement;
public class Thorn : MonoBehaviour
{
    public GameObject Body;
    public float y1;
    public float y2;
    public float speed = 3;
    // Start is called before the first frame update
    void Start()
    {
        y1 = gameObject.transform.position.y;
        y2 = y1 + 3;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += Vector3.up * speed * Time.deltaTime;
        // From a start y of 0 it rises at 3 per second, turns once y reaches 3.1 and turns again
        // once it drops to -0.1.
        if(transform.position.y>=y2+0.1||transform.position.y<=y1-0.1)
        {
            speed = -speed;
        }
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Head"||other.tag=="Body")
        {
            SceneManager.LoadScene("End");
        }
    }
}
