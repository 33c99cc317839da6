using UnityEngine;

/// <summary>
/// Picking up the key removes its door and then itself.
/// </summary>
public class Key : MonoBehaviour
{
    public GameObject Door;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Head"))
        {
            Destroy(Door, 0);
            Destroy(gameObject, 0);
        }
    }

}
