/*
 * Powers a body part's hinge motor for half a second when a brain region calls it, reversing the
 * motor's direction as needed, while the torso instead gets an upward impulse. UseJoint and
 * UseJoint2 stamp the call time in Then, and Update turns the motor off once MotorOnTime has
 * passed.
 */
using UnityEngine;

public class Heilautus : MonoBehaviour
{
    float MotorOnTime = 0.5f;
    HingeJoint2D Joint;
    int MotorSwitch = -1;
    float Then;

    public ParticleSystem system;
    // Start is called before the first frame update
    void Start()
    {
        Joint = this.GetComponent<HingeJoint2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeSinceLevelLoad- Then > MotorOnTime && (this.gameObject.name != "Torso" && this.gameObject.name !=  "Torso2"))
        {
            Joint.useMotor = false;
        }
    }
    public void UseJoint()
    {
        
        Then = Time.timeSinceLevelLoad;
        if (this.gameObject.name == "Torso")
        {
            
            this.GetComponent<Rigidbody2D>().AddRelativeForce(new Vector2(0, 20f), ForceMode2D.Impulse);
        }
        // Torso2 has no hinge, so like UseJoint2 it takes no action.
        else if (this.gameObject.name != "Torso2")
        {
            JointMotor2D motor = Joint.motor;

            // Only a negative speed is flipped, so UseJoint never leaves the motor turning
            // negative: -200 becomes 200, while 200 stays 200.
            if (motor.motorSpeed < 0)
            {
                motor.motorSpeed = MotorSwitch * Joint.motor.motorSpeed;
            }
            Joint.motor = motor;
            Joint.useMotor = true;

        }

    }
    public void UseJoint2()
    {

        Then = Time.timeSinceLevelLoad;
        if (this.gameObject.name == "Torso")
        {

            this.GetComponent<Rigidbody2D>().AddRelativeForce(new Vector2(0, 20f), ForceMode2D.Impulse);
        }
        else if (this.gameObject.name == "Torso2")
        {

        }else
        {
            JointMotor2D motor = Joint.motor;

            // Mirror of UseJoint: 200 becomes -200, so the two clicks drive the hinge in opposite
            // directions.
            if (motor.motorSpeed > 0)
            {
                motor.motorSpeed = MotorSwitch * Joint.motor.motorSpeed;
            }
            Joint.motor = motor;
            Joint.useMotor = true;

        }

    }
}
