using UnityEngine;

public class SunScript : MonoBehaviour
{
    
        public Transform endMarker;

    // Journey speed in units/sec.
    public float speed = 1.0f;

    private float startTime;
    private float journeyLength;
    void Start()
    {
        startTime = Time.time;
        
        
        // Distance is measured once, at Start; later Torso movement doesn't change it.
        journeyLength = Vector3.Distance(this.gameObject.transform.position, GameObject.Find("Torso").transform.position);

        
    }

    // Update is called once per frame
    void Update()
    {
        // The lerp starts from the current position each frame, so the fraction applies to the
        // remaining gap: at speed 1 and length 10, after 2 s each frame closes 20% of it.
        float distCovered = (Time.time - startTime) * speed;

        // Fraction of journey completed equals current distance divided by total distance.
        float fracJourney = distCovered / journeyLength;

        // Set our positon as a fraction of the distance between the markers.
        transform.position = Vector3.Lerp(this.gameObject.transform.position, GameObject.Find("Torso").transform.position, fracJourney);
    }
}
