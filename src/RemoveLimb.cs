/*
 * Detaches a limb when something breaks it: it darkens the linked brain region, bleeds particles,
 * and frees the part from its joints, with the head ending the game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class RemoveLimb : MonoBehaviour
{
    HingeJoint2D Joint;
    ParticleSystem Blood;
    public BrainButtonScript BrainPart;
    // Start is called before the first frame update

    void Start()
    {
        if(this.name != "Torso" || this.name != "Torso2")
        {
            Joint = this.GetComponent<HingeJoint2D>();
        }
        Blood = this.GetComponent<ParticleSystem>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void BreakLimb()
    {
        if (BrainPart != null)
        {
            Debug.Log("SADSAD");
            BrainPart.ShutDown();
        }
        // Loading GameOver does not end this method; the head then also falls through to the joint
        // branch below.
        if (this.name == "Head")
        {
            SceneManager.LoadScene("GameOver");
            
        }
        if(this.name == "Torso" || this.name == "Torso2")
        {
            Blood.Emit(60);
            if (this.name == "Torso2")
            {
                this.GetComponent<SpringJoint2D>().enabled = false;
                this.GetComponent<RelativeJoint2D>().enabled = false;

            }
        }
        else if(Joint.isActiveAndEnabled)
        {
            // Disabling the hinge makes later calls skip this branch, so a limb bleeds its 30
            // particles only once.
            Joint.enabled = false;
            Blood.Emit(30);
            
        }
    }
}
