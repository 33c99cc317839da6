/*
 * Hazard that, when the head enters it, cuts body segments in proportion to Food.Score, takes 10
 * points per cut and then switches itself off.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;

public class Boom : MonoBehaviour
{
    public GameObject Body;
    public float boom;
    public void OnTriggerEnter2D(Collider2D other)
    {
        //如果碰到了头
        if (other.CompareTag("Head"))
        { 
            // Food.Score is a float, so Score 30 gives boom 3 and the loop runs while i < 1.5: two
            // cuts and minus 20 points.
            boom = Food.Score / 10;
           
            //分数为0至少要减一次身体
            if (boom == 0)
            {
                boom = 1;
            }
            //减掉一半的身体
            for (int i = 0; i < boom / 2; i++)
            {
                Body.GetComponent<BodyMove>().Cut();
                Food.Score -= 10;
            }
            GetComponent<Collider2D>().enabled = false;
            gameObject.active = false;
        }
    }
}
