/*
 * One segment of a snake body kept as a linked chain: each follows the segment ahead through
 * preTransform and knows the one behind through nextTransform. OnAdd and Cut recurse down to the
 * tail to append or remove one segment.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;

public class WhiteBody : MonoBehaviour
{
    public float FollowSpeed;
    public Transform preTransform;
    public Transform nextTransform;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // A destroyed Unity object compares equal to null, so once a segment ahead is destroyed,
        // those behind destroy themselves frame by frame.
        if(preTransform==null)
        {
            Destroy(gameObject, 0);
        }
        if (preTransform!=null)
        {
            FollowSpeed = HeadMove.FollowSpeed;
            if (Vector3.Distance(transform.position, preTransform.position) > 1)

            {
                transform.Translate((preTransform.position - transform.position).normalized * FollowSpeed * Time.deltaTime);
            }
        }
       

    }
    private void FollowPre()
    {
        //身体动起来的函数
        if (Vector3.Distance(transform.position, preTransform.position) > 1)
        {
            transform.Translate((preTransform.position - transform.position).normalized * FollowSpeed * Time.deltaTime);
        }
    }
    /// <summary>
    /// 吃到食物  身体生成
    /// </summary>
    public void OnAdd()
    {
        //如果下一个身体有了
        if (nextTransform != null)
        {
            nextTransform.GetComponent<WhiteBody>().OnAdd();
        }
        else
        {
            //没有的话就生成一个
            nextTransform = Instantiate(gameObject, transform.position, transform.rotation).transform;
            // The clone copies the tail's fields, so its nextTransform starts null and only
            // preTransform needs setting.
            nextTransform.GetComponent<WhiteBody>().preTransform = this.transform;
            nextTransform.tag = "Body";
        }
    }
    /// <summary>
    /// 草
    /// </summary>
    public void Cut()
    {
        
        //碰到草就做一次判断
        if (nextTransform != null)
        {
            nextTransform.GetComponent<WhiteBody>().Cut();
            // Destroy takes effect at the end of the frame, so the removed tail is still readable
            // and its null preTransform marks this segment as the new tail. For A, B, C: C is
            // destroyed, B drops its link and A keeps B.
            if (nextTransform.GetComponent<WhiteBody>().preTransform == null)
            {
                nextTransform = null;

            }
        }
        else
        {
            if(nextTransform==null)
            {
                preTransform = null;
                Destroy(gameObject, 0);
            }
           
        }
    }

}
