/*
 * Destroys its own GameObject one second after Start, so any object carrying it removes itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KillMeIn1Second : MonoBehaviour
{
    void Start()
    {
        StartCoroutine("waitSecond");
    }

    IEnumerator waitSecond()
    {
        yield return new WaitForSeconds(1);
        Destroy(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
