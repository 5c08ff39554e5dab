/*
 * Flips a Rigidbody2D's gravity between 1 and -1 every three seconds, so the object falls and
 * rises in turn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Quillotine : MonoBehaviour
{
    Rigidbody2D rigidBody;

    void Awake()
    {
        rigidBody = this.gameObject.GetComponent<Rigidbody2D>();
    }
    void Start()
    {
        StartCoroutine("wait3Seconds");
    }

    IEnumerator wait3Seconds()
    {
        yield return new WaitForSeconds(3);
        reverseGravity();
    }
    public void reverseGravity()
    {
        // A gravityScale other than exactly 1 or -1 is left alone, yet the timer still restarts.
        if (rigidBody.gravityScale == -1)
        {
            rigidBody.gravityScale = 1;
        }
        else if(rigidBody.gravityScale == 1)
        {
            rigidBody.gravityScale = -1;
        }
        StartCoroutine("wait3Seconds");
    }
}
