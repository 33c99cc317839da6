/*
 * Start hooks OnClick to this object's Button; a click plays the assigned sound and loads the
 * ChooseGame scene.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class ChooseGame : MonoBehaviour
{
    public AudioSource play;
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }
    void OnClick()
    {
        play.Play();
        SceneManager.LoadScene("ChooseGame");
    }
    void Update()
    {
        
    }
}
