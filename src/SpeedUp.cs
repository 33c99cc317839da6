/*
 * Speed pickup: the head entering it doubles HeadMove.FollowSpeed, and six seconds later the value
 * read in Start is restored, for example 10 to 20 and back to 10.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;

public class SpeedUp : MonoBehaviour
{
    public float speed_1;
    void Start()
    {
        speed_1 = HeadMove.FollowSpeed;
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Head"))
        {
            HeadMove.FollowSpeed *= 2;
            GetComponent<Collider2D>().enabled = false;
            gameObject.active = false;
            Invoke("Backtospeed",6);
        }
    }
    public void  Backtospeed()
    {
        HeadMove.FollowSpeed = speed_1;
    }

}
