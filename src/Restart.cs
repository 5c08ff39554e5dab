using UnityEngine;
using UnityEngine.SceneManagement;

public class Restart : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("space"))
        {
            // Reloads the current scene by name, resetting the level.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
        // Escape backs out to level selection; pressing it there quits the application.
        if (Input.GetKeyDown("escape"))
        {
            if (SceneManager.GetActiveScene().name != "Level Selection")
            {
                SceneManager.LoadScene("Level Selection");
            }
            else
            {
                Application.Quit();
            }
            
        }
    }
}
