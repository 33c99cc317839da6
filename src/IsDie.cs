/*
 * Ends a round. Each frame it checks HeadMove.Die and whether the named body object still exists.
 * Once the round is over it moves the End panel to the camera, shows Food.Score, swaps the menu
 * buttons and loads End after three seconds.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class IsDie : MonoBehaviour
{
    public GameObject End;
    public Vector3 Pos;
    public GameObject Text;
    public static Text txt;
    public string Score;
    public GameObject set;
    public GameObject BackToMain;
    public Transform CM;
    public GameObject Find;
    public GameObject Head;
    void Start()
    {
        // Statics keep their values across scene loads, so each new round starts with Die false
        // and speed 10.
        HeadMove.Die = false;
        HeadMove.FollowSpeed = 10;
      
    }

    // Update is called once per frame
    void Update()
    {
        Find = GameObject.Find("蛇身");
        //输赢的判断条件有两个 是否打中了障碍物 是否还有蛇身
        if (HeadMove.Die == true)
        {
            End.transform.position = new Vector3(CM.position.x, CM.position.y, 0);
            TheScore();
            // This runs on every frame while Die holds, so Ending is scheduled many times; the
            // first to fire loads End.
            Invoke("Ending", 3);
        }
        if (Find == null)//蛇死亡
        {
            HeadMove.Die = true;
            Head.GetComponent<HeadMove>().enabled = false;
            Head.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0);
        }
        
    }
    public void TheScore()
    {
        Text.SetActive(true);
        txt = Text.GetComponent<Text>();
        Score = (Food.Score).ToString();
        txt.text = Score;
        set.active = false;
        BackToMain.active = true;
    }
    public void Ending()
    {
        SceneManager.LoadScene("End");
    }
}
