/*
 * Wall hazard: when the head enters, it plays a sound, disables HeadMove, zeroes the head's
 * velocity and sets HeadMove.Die, which IsDie turns into the score screen and the End scene.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Wall : MonoBehaviour
{
    public AudioSource play;
    public GameObject End;
    public static Text txt;
    public string Score;
    public GameObject Camera;
    public GameObject Set;
    //碰到墙挂掉
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Head"))
        {
            play.Play();
            other.GetComponent<HeadMove>().enabled = false;
            other.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0); 
            HeadMove.Die = true;
        }
    }
}
