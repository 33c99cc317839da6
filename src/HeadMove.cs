/*
 * Mouse-steered head: each frame it sets the Rigidbody2D velocity toward the cursor and rotates so
 * its up side faces the cursor.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;

public class HeadMove : MonoBehaviour
{
    public GameObject Body;
    /// <summary>
    /// Static speed that body segments copy every frame; SpeedUp doubles it and IsDie.Start resets
    /// it to 10.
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
        if (Vector3.Distance(mousPos, transform.position) > 2)
        {
            //朝目标
            Pos = (mousPos - transform.position).normalized;
            //移动过去
            GetComponent<Rigidbody2D>().velocity = new Vector3(Pos.x, Pos.y, 0) * FollowSpeed;
        }
        // Turn runs even when the cursor is within 2 units; in that case the velocity set on an
        // earlier frame is kept.
        Turn();
    }
    void Turn()
    {
        // Vector2.Angle is unsigned, 0 to 180, so it is negated when the cursor is to the right: a
        // cursor straight to the right gives -90 and turns the up side right.
        float angle = Vector2.Angle(Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position, Vector3.up);
        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x > transform.position.x)
        {
            angle = -angle;
        }
        transform.eulerAngles = new Vector3(0,0, angle);
    }
   
   
}
