// The engine's part: builds each scene in code when it loads (there are no scene files) and delivers clicks.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Levels
{
    /// <summary>
    /// Runs on every scene load through SceneManager.sceneLoaded. "Level Selection" gets two
    /// buttons and a Menu object and then falls through to the check below, which returns for every
    /// scene but "Level 1", so a scene such as "GameOver" comes up with no objects.
    /// </summary>
    public static void Build(Scene scene)
    {
        if (scene.name == "Level Selection")
        {
            // Host.Set fills the field by reflection, so the string must match the field's name
            // exactly; the tests expect the value "Quit" to quit and leave the menu loaded.
            Host.Set(Button("Level 1 Button").AddComponent<LoadSceneButton>(), "SceneToLoad", "Level 1");
            Host.Set(Button("Quit Button").AddComponent<LoadSceneButton>(), "SceneToLoad", "Quit");
            new GameObject("Menu").AddComponent<Restart>();
        }
        if (scene.name != "Level 1") return;

        var torso = Part("Torso", 0, 0);
        torso.AddComponent<Rigidbody2D>();
        torso.AddComponent<Heilautus>();
        var torso2 = Part("Torso2", 0, -1);
        torso2.AddComponent<SpringJoint2D>();
        torso2.AddComponent<RelativeJoint2D>();
        torso2.AddComponent<Heilautus>();
        Part("Head", 0, 1).AddComponent<HingeJoint2D>();
        var arm = Part("Arm", 1, 0);
        // JointMotor2D is a struct, so the motor is set as a whole; the tests show clicks on the
        // arm's region switching this speed to 100 or -100 and turning useMotor on.
        arm.AddComponent<HingeJoint2D>().motor = new JointMotor2D { motorSpeed = -100 };
        arm.AddComponent<Heilautus>();

        var camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<RayCastScript>();
        camera.AddComponent<Restart>();
        camera.AddComponent<FollowPlayer>().target = torso.transform;

        // This makes "Torso Brain" at (-1, 10); its two sounds are inactive prefabs, which
        // GameObject.Find and Host.Step pass over until Instantiate makes active copies named with
        // "(Clone)".
        var fart = Region("Torso", new Color(1, 0.8f, 0.8f, 1), -1).AddComponent<FartSoundScript>();
        Host.Set(fart, "Farter", Prefab("Fart"));
        Host.Set(fart, "Farter2", Prefab("Fart2"));
        Region("Torso2", new Color(1, 0.9f, 0.8f, 1), 0);
        // Only the arm gets its region linked; the tests show that tearing off the arm then turns
        // this region black and stops its clicks from driving the hinge.
        arm.GetComponent<RemoveLimb>().BrainPart = Region("Arm", new Color(0.8f, 0.8f, 1, 1), 1).GetComponent<BrainButtonScript>();

        var hazard = Place("Saw", 5, 0);
        hazard.AddComponent<TryKillingALimb>().HitSound = hazard.AddComponent<AudioSource>();
        Host.Set(hazard.AddComponent<TerrainKeywords>(), "dangerous", true);
        Place("Trampoline", 0, -5).AddComponent<Trambouline>();
        var guillotine = Place("Guillotine", -5, 0);
        guillotine.AddComponent<Rigidbody2D>();
        guillotine.AddComponent<Quillotine>();
        Place("Sun", 10, 10).AddComponent<SunScript>();
        new GameObject("Background").AddComponent<FollowCharacter>();
        Place("Goal", 20, 0).AddComponent<Victory>().SceneToLoad = "Level Selection";
    }

    /// <summary>Points the mouse at a brain region, presses the button and runs one frame.</summary>
    public static void Click(string button, GameObject region)
    {
        // Subtracting the camera's position undoes ScreenPointToRay, which adds it back: with the
        // camera at (0, 0, -10), the arm's region at (1, 10, 0) gives mouse (1, 10) and a ray from
        // (1, 10, -10) along +z into that region's box.
        var at = region.transform.position + Camera.main.transform.position * -1;
        Input.mousePosition = new Vector3(at.x, at.y, 0);
        // Host.Step clears the press at its end, so the press counts for exactly this one frame.
        Host.Press(button);
        Host.Step(0.1f);
    }

    static GameObject Button(string name)
    {
        var button = new GameObject(name);
        button.AddComponent<Button>();
        return button;
    }

    static GameObject Place(string name, float x, float y)
    {
        var thing = new GameObject(name);
        thing.transform.position = new Vector3(x, y, 0);
        return thing;
    }

    static GameObject Part(string name, float x, float y)
    {
        var part = Place(name, x, y);
        part.AddComponent<RemoveLimb>();
        part.AddComponent<ParticleSystem>();
        return part;
    }

    static GameObject Region(string bodyPart, Color color, float x)
    {
        var region = Place(bodyPart + " Brain", x, 10);
        var brain = region.AddComponent<BrainButtonScript>();
        Host.Set(brain, "bodyPart", bodyPart);
        Host.Set(brain, "brainColor", color);
        for (int i = 1; i <= 4; i++) Host.Set(brain, "squish" + i, new AudioClip { name = "Squish " + i });
        region.AddComponent<SpriteRenderer>().color = color;
        region.AddComponent<AudioSource>();
        // Clicks reach a region only through Physics.Raycast, which tests BoxCollider boxes; the
        // default size of 1 makes a one-unit square around (x, 10) clickable.
        region.AddComponent<BoxCollider>();
        return region;
    }

    static GameObject Prefab(string name)
    {
        var prefab = new GameObject(name);
        prefab.AddComponent<KillMeIn1Second>();
        prefab.SetActive(false);
        return prefab;
    }
}
