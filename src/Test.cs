using UnityEngine;

public class Test : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Writes a confirmation log line only; it has no other effect.
    /// </summary>
    public void test()
    {
        Debug.Log("test succesfull");
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
