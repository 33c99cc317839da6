/*
 * Head for the colored-box mode: each frame it sets the Rigidbody2D velocity toward the cursor,
 * but only while the cursor is more than 2 units to its right; otherwise the last velocity stays.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;

public class WhiteSnake : MonoBehaviour
{
    public GameObject Body;
    /// <summary>
    /// Separate from HeadMove.FollowSpeed, which is the value WhiteBody segments read.
    /// </summary>
    public static float FollowSpeed = 10;
    public static bool Die = false;
    private Vector3 Pos;
    public GameObject Body_alive;
   
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //鼠标位置
        Vector3 mousPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
        //头部距离
        if (mousPos.x - transform.position.x> 2)
        {
            //朝目标
            Pos = (mousPos - transform.position).normalized;
            //移动过去
            GetComponent<Rigidbody2D>().velocity = new Vector3(Pos.x, Pos.y, 0) * FollowSpeed;
        }
       
    }
   
   
   
}
