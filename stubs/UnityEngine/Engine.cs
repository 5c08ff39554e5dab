// A stand-in for the Unity engine, not the engine: values, components, physics queries, input and time.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public record struct Vector2(float x, float y)
    {
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 operator *(Vector2 v, float k) => new Vector2(v.x * k, v.y * k);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 v, float k) => new Vector3(v.x * k, v.y * k, v.z * k);
        /// <summary>
        /// Any index other than 0 or 1 gives z in this stub, while Unity throws for an index
        /// outside 0 to 2.
        /// </summary>
        public float this[int i] => i == 0 ? x : i == 1 ? y : z;
        public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b + a * -1) * Math.Clamp(t, 0, 1);
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color black => new Color(0, 0, 0, 1);
        public static Color red => new Color(1, 0, 0, 1);
        public static Color green => new Color(0, 1, 0, 1);
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class SpriteRenderer : Component
    {
        public Color color;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true once set in this stub, while in Unity it turns false when the clip
        /// ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public class ParticleSystem : Component
    {
        public int particleCount { get; private set; }
        public void Emit(int count) => particleCount += count;
    }

    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1, mass = 1, rotation;
        public Vector2 velocity;

        /// <summary>An impulse changes velocity by force/mass; a force acts for one 0.02 s physics step.</summary>
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            float k = (mode == ForceMode2D.Impulse ? 1 : 0.02f) / mass;
            velocity = new Vector2(velocity.x + force.x * k, velocity.y + force.y * k);
        }

        /// <summary>Turns the force by the body's rotation (degrees) first.</summary>
        public void AddRelativeForce(Vector2 force, ForceMode2D mode)
        {
            float a = rotation * MathF.PI / 180, cos = MathF.Cos(a), sin = MathF.Sin(a);
            AddForce(new Vector2(force.x * cos - force.y * sin, force.x * sin + force.y * cos), mode);
        }
    }

    public struct JointMotor2D
    {
        public float motorSpeed;
    }

    public class HingeJoint2D : Behaviour
    {
        public JointMotor2D motor;
        public bool useMotor;
    }

    public class SpringJoint2D : Behaviour { }

    public class RelativeJoint2D : Behaviour { }

    public class Collision2D
    {
        public Collision2D(GameObject other) => gameObject = other;
        public GameObject gameObject { get; }
    }

    public class BoxCollider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public record struct Ray(Vector3 origin, Vector3 direction);

    public struct RaycastHit
    {
        public Transform transform;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The first active Camera in the scene list counts here, with no tag check, unlike Unity's
        /// Camera.main, which looks for a camera tagged MainCamera.
        /// </summary>
        public static Camera main => Host.Live<Camera>().FirstOrDefault();

        /// <summary>One screen unit is one world unit, the screen's centre at the camera; the ray runs along +z.</summary>
        public Ray ScreenPointToRay(Vector3 point) => new Ray(transform.position + new Vector3(point.x, point.y, 0), new Vector3(0, 0, 1));
    }

    public static class Physics
    {
        /// <summary>The nearest box collider of an active object that the ray meets within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            float best = maxDistance;
            foreach (var box in Host.Live<BoxCollider>())
            {
                float near = 0, far = best;
                for (int i = 0; i < 3; i++)
                {
                    float o = ray.origin[i] - box.transform.position[i], d = ray.direction[i], half = box.size[i] / 2;
                    if (d == 0)
                    {
                        if (Math.Abs(o) > half) far = -1;
                        continue;
                    }
                    float t1 = (-half - o) / d, t2 = (half - o) / d;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                // A box the ray starts inside gives near 0 and counts as a hit here, while Unity's
                // raycasts do not report colliders that contain the origin.
                if (near <= far)
                {
                    best = near;
                    hit.transform = box.transform;
                }
            }
            return hit.transform != null;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static readonly HashSet<string> pressed = new HashSet<string>();
        public static bool GetButtonDown(string button) => pressed.Contains(button);
        public static bool GetKeyDown(string key) => pressed.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static event Action quitting;
        /// <summary>
        /// This only raises quitting and carries on, while in a Unity player Quit ends the
        /// application.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }
}
