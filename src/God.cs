/*
 * Seeds the body chain: Start calls Add, which appends 15 segments to the tail of the WhiteBody
 * chain that begins at BodyAdd.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;

public class God : MonoBehaviour
{
    public GameObject BodyAdd;
    public GameObject Body;
    public GameObject Head;
    public Transform HeadPos;
    public GameObject line;
    public Transform Snake;
    void Start()
    {
        Add();

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Add()
    {
        for (int i = 0; i < 15; i++)
        {
            BodyAdd.GetComponent<WhiteBody>().OnAdd();
        }
    }
    public void AddLine()
    {
        // The clone is stored back in line, so a later call copies that clone rather than the
        // first reference.
        line = Instantiate(line, new Vector3(Snake.position.x + 20, Snake.position.y, Snake.position.z), Snake.rotation);
    }
}
