/*
 * Grass pickup that shrinks the snake. When the head enters, it plays a sound, cuts CutCount tail
 * segments, lowers Grass.Score by 10 and hides itself. It reappears at a random spot two seconds
 * later.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
public class Grass : MonoBehaviour
{
    public AudioSource play;
    public GameObject Body;
    public static float Score = 0;
    public static int CutCount = 2;//吃草要切除的节数
    private Quaternion quaternion;
    private Vector3 Pos;
    public Transform NextPos;
    public GameObject next;
    public void Start()
    {
       
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Head"))
        {
            play.Play();
            // Each BodyMove.Cut removes only the last segment, so with CutCount 2 the snake loses
            // two.
            for (int i = 0; i < CutCount; i++)
            {
                Body.GetComponent<BodyMove>().Cut();
            }
            Score -= 10;
            GetComponent<Collider2D>().enabled = false;
            gameObject.SetActive(false);

        }
        // A Head contact passes this test too, so eaten grass reschedules itself; any other object
        // whose tag is neither Body nor BackGround also moves it.
        if (other.tag != "Body" && other.tag != "BackGround")
        {
            Invoke("ReMake",2f);
        }
    }


    //防止植物生成在障碍物上
    public void ReMake()
    {
        Pos = new Vector3(Random.Range(-27, 27), Random.Range(-11.4f, 15), 0);
        next = Instantiate(gameObject,Pos,gameObject.transform.rotation);
        next.SetActive(true);
        next.GetComponent<Collider2D>().enabled = true;
        Destroy(gameObject);

    }

}
