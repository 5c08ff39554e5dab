using UnityEngine;

public class TryKillingALimb : MonoBehaviour
{
    public AudioSource HitSound;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Breaks whatever limb touches this hazard.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Ground and other things without a RemoveLimb only sound the hit.
        RemoveLimb Limb = collision.gameObject.GetComponent<RemoveLimb>();
        if (Limb != null)
        {
            Limb.BreakLimb();
        }

        // Skipping while playing keeps rapid hits from restarting the clip.
        if (HitSound.isPlaying == false)
        {
            HitSound.Play();
        }
    }
}
