using UnityEngine;

public class FollowCharacter : MonoBehaviour
{
    GameObject Torso;
    // Start is called before the first frame update
    void Start()
    {
        // Looked up once by name, so the scene needs an object named Torso.
        Torso = GameObject.Find("Torso");
    }

    // Update is called once per frame
    void Update()
    {
        this.gameObject.transform.position = Torso.transform.position;
    }
}
