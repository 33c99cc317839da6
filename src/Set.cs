/*
 * Pause button: a click stops the head, brings the menu panel to the camera's x and y, hides this
 * button and shows BackToGame, BackToMain and ReStart. BacktoGame undoes these steps.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.UI;

public class Set : MonoBehaviour
{
    public GameObject set;
    public GameObject Camera;
    public GameObject Head;
    public Vector3 StartPosition;
    public Rigidbody keep;
    public GameObject BackToGame;
    public GameObject BackToMain;
    public GameObject ReStart;
    
    private void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
       
    }
    void OnClick()
    {
          // Disabling HeadMove alone would leave the last velocity on the Rigidbody2D, so it is
          // zeroed as well.
          Head.GetComponent<HeadMove>().enabled = false;
          Head.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0);
          StartPosition = new Vector3(Camera.transform.position.x, Camera.transform.position.y, 0);
          set.transform.position = StartPosition; 
          gameObject.active = false;
          BackToGame.active = true;
          BackToMain.active = true;
          ReStart.active = true;
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
