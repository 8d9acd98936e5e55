// Stands in for the Unity engine, which can't be had here: only what src/ and Program.cs use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
        public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
    }

    public enum ForceMode { Force, Impulse, VelocityChange }

    public class Transform { public Vector3 position; }

    public class Component
    {
        public Transform transform = new();
        public string tag;
    }

    public class Collider : Component { }

    public class Collision { public Collider collider; }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new(x, y, z), mode);
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) => velocity += mode == ForceMode.Force ? force * Time.deltaTime : force;
    }

    public class MonoBehaviour : Component
    {
        public static List<(float time, MonoBehaviour target, string methodName)> invoked = new();
        public bool enabled = true;
        public void Invoke(string methodName, float time) => invoked.Add((Time.time + time, this, methodName));
    }

    public static class Time
    {
        public static float time, deltaTime = 0.02f;
    }

    public static class Input
    {
        public static HashSet<string> held = new(), heldBefore = new();
        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => held.Contains(name) && !heldBefore.Contains(name);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text = ""; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public static class SceneManager
    {
        public static Action<int> loader;
        /// <summary>
        /// This stub always returns build index 0, whereas Unity reports the scene that is loaded.
        /// </summary>
        public static Scene GetActiveScene() => new();
        /// <summary>
        /// The load here runs at once through the loader, whereas Unity completes a LoadScene call
        /// on the next frame.
        /// </summary>
        public static void LoadScene(int buildIndex) => loader(buildIndex);
    }
}
