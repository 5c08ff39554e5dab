using UnityEngine;

/// <summary>
/// Has no behaviour; every event method here is empty.
/// </summary>
public class LevelSelectionScript : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
