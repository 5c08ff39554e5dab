/*
 * Wires a UI Button in Awake to load the scene named in the Inspector when clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadSceneButton : MonoBehaviour
{
    [SerializeField]
    string SceneToLoad;

    private void Awake()
    {
        Button btn = gameObject.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        // The name "Quit" is reserved: it exits the application instead of loading a scene.
        if (SceneToLoad == "Quit")
        {
            Application.Quit();
        }
        else
        {
            SceneManager.LoadScene(SceneToLoad);
        }
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
