using System.Collections; using System.Collections.Generic; using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Links the volume slider to the music source.
/// </summary>
public class Music : MonoBehaviour
{
    public AudioSource asound;
    public Slider sd;
     
    void Start()
    {
        sd.onValueChanged.AddListener(delegate { Con_sound(); });
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// The slider's value-changed callback, registered in Start; AudioSource volume uses the 0 to 1 range.
    /// </summary>
    public void Con_sound()
    {
        asound.volume = sd.value;
    }
}
