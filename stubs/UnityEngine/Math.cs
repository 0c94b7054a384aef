// Stand-in for the Unity engine (UnityEngine): Vector2, Vector3, Quaternion (Euler angles only), Mathf and Random.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y + z * z); }
        }

        public Vector3 normalized
        {
            get
            {
                float m = magnitude;
                return m == 0f ? new Vector3(0f, 0f, 0f) : new Vector3(x / m, y / m, z / m);
            }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    // Carries only Euler angles.
    public struct Quaternion
    {
        public Vector3 eulerAngles { get; set; }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }

        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }

        public static int Max(int a, int b)
        {
            return a > b ? a : b;
        }
    }

    public static class Random
    {
        private static readonly System.Random rng = new System.Random();

        // In [0, 1).
        public static float value
        {
            // Unity's Random.value can return 1; this stub never does.
            get { return rng.Next(0x1000000) / (float)0x1000000; }
        }

        // max excluded; returns min when max <= min.
        public static int Range(int min, int max)
        {
            return max <= min ? min : rng.Next(min, max);
        }

        // max excluded, as value is.
        public static float Range(float min, float max)
        {
            // Unity's float Range can return max; here max is never returned.
            return min + (max - min) * value;
        }
    }
}
