/*
 * Resume button for the pause menu that Set opens: a click plays a sound, shows the pause button
 * again, hides itself, ReStar and BackToMain, moves the menu panel out to x -70 and re-enables
 * HeadMove so the head steers again.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.UI;
public class BacktoGame : MonoBehaviour
{
    public AudioSource play;
    public GameObject SetButtom;
    public GameObject ReStar;
    public GameObject Set;
    public GameObject Snake;
    public GameObject BackToMain;
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }
    void OnClick()
    {
        play.Play();
        SetButtom.SetActive(true);
        ReStar.SetActive(false);
        gameObject.SetActive(false);
        BackToMain.SetActive(false);
        this.Set.transform.position = new Vector3(-70,0,0);
        Snake.GetComponent<HeadMove>().enabled = true;
    }
    void Update()
    {
        
    }
}
