/*
 * Food pickup: when the head enters it, it plays a sound, grows the snake by one segment, adds 10
 * to the shared score and respawns at a random spot.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
public class Food : MonoBehaviour
{
    public AudioSource play;
    public GameObject Body;  
    /// <summary>
    /// Static, so it keeps its value across scene loads; Boom, MashRoom and IsDie read and change
    /// it too.
    /// </summary>
    public static float Score;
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
            Body.GetComponent<BodyMove>().OnAdd();
            Score += 10;
            GetComponent<Collider2D>().enabled = false;
            gameObject.SetActive(false);

        }
        // Eaten, or resting on an obstacle, the food moves; the body and the background leave it.
        if (other.tag != "Body" && other.tag != "BackGround")
        {
            ReMake();
        }
    }


    //防止食物生成在障碍物上
    public void ReMake()
    {
        // Int bounds make x a whole number from -27 to 26, while y is any value from -11.4 to 15.
        Pos = new Vector3(Random.Range(-27, 27), Random.Range(-11.4f, 15), 0);
        next = Instantiate(gameObject, Pos, gameObject.transform.rotation);
        next.SetActive(true);
        next.GetComponent<Collider2D>().enabled = true;
        Destroy(gameObject);

    }

   

}
