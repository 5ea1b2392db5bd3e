// Stand-in for Unity's value types: Vector2, Vector3 and Color, with the operators that the game uses.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float p_x, float p_y)
        {
            x = p_x;
            y = p_y;
        }

        public static Vector2 operator -(Vector2 p_a, Vector2 p_b)
        {
            return new Vector2(p_a.x - p_b.x, p_a.y - p_b.y);
        }

        public static implicit operator Vector3(Vector2 p_vector)
        {
            return new Vector3(p_vector.x, p_vector.y, 0f);
        }

        public static implicit operator Vector2(Vector3 p_vector)
        {
            return new Vector2(p_vector.x, p_vector.y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
        public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }

        public Vector3(float p_x, float p_y, float p_z = 0f)
        {
            x = p_x;
            y = p_y;
            z = p_z;
        }

        public float sqrMagnitude { get { return x * x + y * y + z * z; } }
        public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }

        /// <summary>
        /// Any index other than 0 or 1 gives z here, unlike Unity, which throws for an index
        /// outside 0 to 2; there is also no setter, which Unity has.
        /// </summary>
        public float this[int p_axis]
        {
            get { return p_axis == 0 ? x : p_axis == 1 ? y : z; }
        }

        public static Vector3 operator +(Vector3 p_a, Vector3 p_b)
        {
            return new Vector3(p_a.x + p_b.x, p_a.y + p_b.y, p_a.z + p_b.z);
        }

        public static Vector3 operator -(Vector3 p_a, Vector3 p_b)
        {
            return new Vector3(p_a.x - p_b.x, p_a.y - p_b.y, p_a.z - p_b.z);
        }

        public static Vector3 operator -(Vector3 p_a)
        {
            return new Vector3(-p_a.x, -p_a.y, -p_a.z);
        }

        public static Vector3 operator *(Vector3 p_a, float p_scale)
        {
            return new Vector3(p_a.x * p_scale, p_a.y * p_scale, p_a.z * p_scale);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }

        public Color(float p_r, float p_g, float p_b, float p_a = 1f)
        {
            r = p_r;
            g = p_g;
            b = p_b;
            a = p_a;
        }
    }
}
