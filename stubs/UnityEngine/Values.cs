// A stand-in for the Unity engine: vectors, rotations, colours and the small services the scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    // Kept as its Euler angles in degrees, each within [0, 360).
    public struct Quaternion
    {
        Vector3 angles;

        public Vector3 eulerAngles => angles;

        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { angles = new Vector3(Wrap(x), Wrap(y), Wrap(z)) };

        static float Wrap(float degrees) => (degrees % 360 + 360) % 360;

        // Turns v about z, then x, then y, as the engine applies Euler angles.
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            float z = q.angles.z * MathF.PI / 180, x = q.angles.x * MathF.PI / 180, y = q.angles.y * MathF.PI / 180;
            v = new Vector3(v.x * MathF.Cos(z) - v.y * MathF.Sin(z), v.x * MathF.Sin(z) + v.y * MathF.Cos(z), v.z);
            v = new Vector3(v.x, v.y * MathF.Cos(x) - v.z * MathF.Sin(x), v.y * MathF.Sin(x) + v.z * MathF.Cos(x));
            return new Vector3(v.x * MathF.Cos(y) + v.z * MathF.Sin(y), v.y, v.z * MathF.Cos(y) - v.x * MathF.Sin(y));
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

        /// <summary>
        /// An unknown name is added here, whereas Unity warns and ignores a parameter the
        /// controller lacks.
        /// </summary>
        public void SetBool(string name, bool value) => flags[name] = value;
        public bool GetBool(string name) => flags.GetValueOrDefault(name);
    }

    public class Rigidbody : Component
    {
        public float drag;
    }

    public class Camera : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class TextAsset : Object
    {
        public string text;
    }

    /// <summary>
    /// A missing file throws here, whereas Unity's Resources.Load returns null.
    /// </summary>
    public static class Resources
    {
        // Reads Resources/PATH.txt beside the program.
        public static T Load<T>(string path) where T : TextAsset, new() =>
            new T { text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt")) };
    }

    /// <summary>
    /// Values are kept in memory only, unlike Unity, which saves them to disk.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => values[key] = value;
        public static int GetInt(string key) => values.GetValueOrDefault(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// Every frame here lasts exactly 0.01 seconds, unlike Unity, where deltaTime varies from frame
    /// to frame.
    /// </summary>
    public static class Time
    {
        public static float deltaTime => Host.step;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
