/*
 * Turns a clickable brain region into a controller for one named body part: each click plays a
 * random squish clip, flashes the sprite, and drives that part's Heilautus joint, with left and
 * right clicks choosing opposite directions. ShutDown blacks the region out and makes every later
 * click a no-op.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BrainButtonScript : MonoBehaviour
{
    
    /// <summary>
    /// Name of the scene object whose Heilautus receives UseJoint or UseJoint2; it is looked up
    /// with GameObject.Find on every click.
    /// </summary>
    [SerializeField]
    string bodyPart;
    [SerializeField]
    private AudioClip squish1;
    [SerializeField]
    private AudioClip squish2;
    [SerializeField]
    private AudioClip squish3;
    [SerializeField]
    private AudioClip squish4;
    AudioClip[] squishes;

    AudioSource audioSource;

    bool Shut;

    [SerializeField]
    private Color brainColor;

    public void ShutDown()
    {
        this.gameObject.GetComponent<SpriteRenderer>().color = Color.black;
        Shut = true;
    }
    void Awake()
    {
        if(Shut)
            {
                return;
            }
        squishes = new AudioClip[] { squish1, squish2, squish3, squish4 };

        audioSource = this.gameObject.GetComponent<AudioSource>();
    }

    IEnumerator waitHalfSecond()
    {
        yield return new WaitForSeconds(0.5f);
        // A region shut down meanwhile stays black.
        if (!Shut)
        {
            GetComponent<SpriteRenderer>().color = brainColor;
        }
    }
    public void DoOnClick()
    {
        if (Shut)
        {
            return;
        }
        // Random.Range with ints excludes the upper bound, so rand is 0 to 3, one index per squish
        // clip.
        int rand = Random.Range(0, 4);
        audioSource.clip = squishes[rand];
        audioSource.Play();
        this.gameObject.GetComponent<SpriteRenderer>().color = Color.red;
        StartCoroutine("waitHalfSecond");

       

        GameObject.Find(bodyPart).GetComponent<Heilautus>().UseJoint();
        
    }
    public void DoOnClick2()
    {
        if (Shut)
        {
            return;
        }
        int rand = Random.Range(0, 4);
        audioSource.clip = squishes[rand];
        audioSource.Play();
        this.gameObject.GetComponent<SpriteRenderer>().color = Color.green;
        StartCoroutine("waitHalfSecond");

        GameObject.Find(bodyPart).GetComponent<Heilautus>().UseJoint2();
    }
}
