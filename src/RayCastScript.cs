/*
 * Turns mouse clicks into brain commands: a 3D physics ray from the cursor finds a brain region
 * and calls DoOnClick for Fire1 or DoOnClick2 for Fire2.
 */
using UnityEngine;

public class RayCastScript : MonoBehaviour
{
    public GameObject particle;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Physics.Raycast only hits 3D colliders within 100 units; the hit object is expected
            // to carry a BrainButtonScript, while FartSoundScript is optional.
            if (Physics.Raycast(ray, out hit, 100.0f))
            {
                hit.transform.gameObject.GetComponent<BrainButtonScript>().DoOnClick();
                if (hit.transform.gameObject.GetComponent<FartSoundScript>() != null)
                {
                    hit.transform.gameObject.GetComponent<FartSoundScript>().Fart();
                }


            }
        }
        else if (Input.GetButtonDown("Fire2"))
        {

            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, 100.0f))
            {
                hit.transform.gameObject.GetComponent<BrainButtonScript>().DoOnClick2();

            }
        }
    }

   
}
