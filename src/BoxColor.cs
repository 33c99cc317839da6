/*
 * Colored box obstacle: Start picks one of four colors and a spin direction, and Update turns it
 * every frame. When the head enters, a matching color adds 10 to BoxColor.Score. A mismatch
 * disables and destroys the head and loads the End scene a second later. The head's color is the
 * one a Line gate last gave it.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class BoxColor : MonoBehaviour
{
    public static float Rspeed=3;
    public static float Score = 0;
    public float num;
    public float num2;
    public GameObject Head;
    void Start()
    {
        //随机颜色
        num = Random.Range(0, 20);
        // Random.Range with int arguments yields 0 to 19, so each color covers five values, a 25%
        // chance each.
        if (num >= 15)
        {
            gameObject.GetComponent<SpriteRenderer>().color = Color.red;
        }
        if (num < 15 && num >= 10)
        {
            gameObject.GetComponent<SpriteRenderer>().color = Color.green;
        }
        if (num < 10 && num >= 5)
        {
            gameObject.GetComponent<SpriteRenderer>().color = Color.yellow;
        }
        if (num < 5 && num >= 0)
        {
            gameObject.GetComponent<SpriteRenderer>().color = Color.white;
        }
        //随机旋转
        num2 = Random.Range(0, 20);
    }
  

    // Update is called once per frame
    void Update()
    {
        // Values 15 to 19 and 5 to 9 turn the box Rspeed degrees per frame counter-clockwise; 10
        // to 14 and 0 to 4 turn it twice that clockwise.
        if (num2 >= 15)
        {
            transform.Rotate(new Vector3(0, 0, 1) * Rspeed);
        }
        if (num2 < 15 && num2 >= 10)
        {
            transform.Rotate(new Vector3(0, 0, -1)*2 * Rspeed);
        }
        if (num2 < 10 && num2 >= 5)
        {
            transform.Rotate(new Vector3(0, 0, 1) * Rspeed);
        }
        if (num2 < 5 && num2 >= 0)
        {
            transform.Rotate(new Vector3(0, 0, -1)*2 * Rspeed);
        }
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        //两种情况  相同颜色就加分  不同颜色游戏结束
        if (other.tag == "Head" && other.GetComponent<SpriteRenderer>().color != gameObject.GetComponent<SpriteRenderer>().color)
        {
            Head.GetComponent<WhiteSnake>().enabled = false;
            Destroy(Head, 0);
            // Ending is invoked on this box because the head has just been destroyed.
            Invoke("Ending",1f);
        }
        if (other.tag == "Head" && other.GetComponent<SpriteRenderer>().color == gameObject.GetComponent<SpriteRenderer>().color)
        {
            Score = Score + 10;
        }

    }
    public void Ending()
    {
        SceneManager.LoadScene("End");
    }
}
