using UnityEngine;

public class FartSoundScript : MonoBehaviour
{
    [SerializeField]
    private GameObject Farter;
    [SerializeField]
    private GameObject Farter2;

    GameObject[] Farts;
    

    void Awake()
    {
        // Both prefabs are assigned in the Inspector; their order matches the random index.
        Farts = new GameObject[] { Farter, Farter2 };
    }


    // Start is called before the first frame update
    void Start()
    {
        
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
    public void Fart()
    {
        // Picks 0 or 1 with equal odds, since the upper bound is excluded.
        int rand = Random.Range(0, 2);
        Instantiate(Farts[rand]);
    }
}
