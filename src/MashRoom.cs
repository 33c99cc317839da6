/*
 * Mushroom pickup that grows the snake in proportion to Food.Score, adding 10 points per new
 * segment, then switches itself off.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;

public class MashRoom : MonoBehaviour
{
    public GameObject Body;
    public float MushRoomCount;
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Head"))
        {
            // Score 30 gives 6 segments and +60; Score 0 gives 0, which is raised to one segment.
            MushRoomCount = 2 * Food.Score / 10;
            if (MushRoomCount == 0)
            {
                MushRoomCount = 1;
            }
            for (int i = 0; i < MushRoomCount; i++)
            {
                Body.GetComponent<BodyMove>().OnAdd();
                Food.Score += 10;
            }
            GetComponent<Collider2D>().enabled = false;
            gameObject.active = false;
        }
    }
}
