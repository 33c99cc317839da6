/*
 * Button that plays its sound, destroys the assigned Object and then loads the Setting scene.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class GoTOSetting : MonoBehaviour
{
    public AudioSource play;
    public GameObject Object;
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }
    void OnClick()
    {
        play.Play();
        Destroy(Object,0);
        SceneManager.LoadScene("Setting");
    }
    void Update()
    {
        
    }
}
