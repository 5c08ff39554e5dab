using UnityEngine;

/// <summary>
/// Has no behaviour; all its event methods are empty.
/// </summary>
public class BrainControlScript : MonoBehaviour
{

    void Awake()
    {
        
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
