using System.Collections; using System.Collections.Generic; using UnityEngine;

/// <summary>
/// One link in the body chain: follows preTransform, and knows its tail neighbour through
/// nextTransform.
/// </summary>
public class BodyMove : MonoBehaviour
{
    public float  FollowSpeed;
    public Transform preTransform;
    public Transform nextTransform;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The speed is copied every frame so SpeedUp changes reach each segment at once.
        FollowSpeed = HeadMove.FollowSpeed;
        // Keeps a 1-unit gap so segments do not stack on the one ahead; a cut segment, which has
        // none, waits for its Destroy.
        if (preTransform != null && Vector3.Distance(transform.position, preTransform.position) > 1)

        {
            transform.Translate((preTransform.position - transform.position).normalized * FollowSpeed * Time.deltaTime);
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
            // Recurses to the tail, so each call adds exactly one segment at the end.
            nextTransform.GetComponent<BodyMove>().OnAdd();
        }
        else
        {
            //没有的话就生成一个
            nextTransform = Instantiate(gameObject, transform.position, transform.rotation).transform;
            // A clone copies this segment's links, so preTransform must point back here; its
            // nextTransform is null because this was the tail.
            nextTransform.GetComponent<BodyMove>().preTransform = this.transform;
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
            // Recurses to the tail first, so one call removes only the last segment.
            nextTransform.GetComponent<BodyMove>().Cut();
            // The removed tail clears its own preTransform, which is how its owner knows to drop
            // the link.
            if (nextTransform.GetComponent<BodyMove>().preTransform == null)
            {
                nextTransform = null;

            }
        }
        else
        {
            if(nextTransform==null)
            {
                preTransform = null;
                // If this is the head's first segment, destroying it leaves no "蛇身", and IsDie
                // counts that as death.
                Destroy(gameObject, 0);
            }
           
        }
    }

}
