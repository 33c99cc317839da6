/*
 * Colored gate: Start paints it one of four colors, and anything that enters it takes that color.
 * When the head passes, it spawns the next gate Howlong units to the right of Snake and lays out a
 * grid of boxes ahead of itself.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.SceneManagement;
public class Line : MonoBehaviour
{
    public float num;
    public GameObject lineAdd;
    public Transform Snake;
    public GameObject BoxAdd;
    public float Howlong = 100f;
    // Start is called before the first frame update
    void Start()
    {
        //随机颜色
        num = Random.Range(0, 20);
        // Int Random.Range gives 0 to 19, so each color has a 25% chance, as in BoxColor.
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
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        // This recolor sets the head color that BoxColor compares with each box.
        other.GetComponent<SpriteRenderer>().color = gameObject.GetComponent<SpriteRenderer>().color;
        if (other.tag == "Head")
        {
            lineAdd = Instantiate(lineAdd, new Vector3(Snake.position.x + Howlong, Snake.position.y, Snake.position.z), Snake.rotation);
            AddBox();

        }

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void AddLine()
    {
        lineAdd = Instantiate(lineAdd, new Vector3(Snake.position.x + 20, Snake.position.y, Snake.position.z), Snake.rotation);
    }
    public void AddBox()
    {
        // i from 1 to 3 and j from 0 to 2 give nine boxes at x plus 25, 50 and 75 and y of 9, 2
        // and -5.
        for (int i = 1; i < 4; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                // BoxAdd is replaced by each clone, so every box is copied from the one made just
                // before.
                BoxAdd = Instantiate(BoxAdd, new Vector3(gameObject.transform.position.x+i*25, 9-7*j, gameObject.transform.position.z),gameObject.transform.rotation);
            }
          
        }
    }
}
