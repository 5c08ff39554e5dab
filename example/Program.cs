// Starts the game on the engine stand-in: opens the menu, picks Level 1 and plays a short round.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// Subscribing before the first load is needed, or the menu scene would be built with no objects.
SceneManager.sceneLoaded += Levels.Build;
SceneManager.LoadScene("Level Selection");
Host.Step(0.1f);
// The step before this gives the menu's new scripts Awake and Start; the click loads Level 1 and
// the next step starts its scripts.
GameObject.Find("Level 1 Button").GetComponent<Button>().onClick.Invoke();
Host.Step(0.1f);

var arm = GameObject.Find("Arm");
var region = GameObject.Find("Arm Brain");
var hazard = GameObject.Find("Saw");
Levels.Click("Fire1", region);
Report("left click on the arm's region");
// Waiting 0.6 s lets the left click's half-second drive end before the right click.
Host.Step(0.6f);
Levels.Click("Fire2", region);
Report("right click on the arm's region");
hazard.SendMessage("OnCollisionEnter2D", new Collision2D(arm));
Report("the saw touches the arm");
hazard.SendMessage("OnCollisionEnter2D", new Collision2D(GameObject.Find("Head")));
Report("the head touches the saw");

void Report(string what)
{
    var hinge = arm.GetComponent<HingeJoint2D>();
    Console.WriteLine($"{what}: arm motor speed {hinge.motor.motorSpeed}, running {hinge.useMotor}, hinge on {hinge.enabled}, " +
        $"region {region.GetComponent<SpriteRenderer>().color}, blood {arm.GetComponent<ParticleSystem>().particleCount}, " +
        $"scene {SceneManager.GetActiveScene().name}");
}
