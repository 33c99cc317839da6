/*
 * Start hooks OnClick to this object's Button; each click plays the assigned sound and loads the
 * Star scene.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class BackToM : MonoBehaviour
{
    public AudioSource play;
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }
   
    void OnClick()
    {
        play.Play();
        SceneManager.LoadScene("Star");
    }
    void Update()
    {
        
    }
}
