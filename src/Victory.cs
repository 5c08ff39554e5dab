using UnityEngine;
using UnityEngine.SceneManagement;

public class Victory : MonoBehaviour
{

    public string SceneToLoad;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Any collision with the goal loads SceneToLoad, which is set per level.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        SceneManager.LoadScene(SceneToLoad);
    }

}
