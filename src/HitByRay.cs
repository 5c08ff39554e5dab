using UnityEngine;

public class HitByRay : MonoBehaviour
{
    /// <summary>
    /// Only writes a log line; nothing else happens on a hit.
    /// </summary>
    public void hitByRay()
    {
        Debug.Log("I was hit by a Ray");
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
