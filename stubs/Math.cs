// A plain stand-in for the Unity engine, not Unity's code: the vectors and rotations that src/ uses.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 right => new Vector2(1, 0);
        public static Vector2 left => new Vector2(-1, 0);
        public static Vector2 up => new Vector2(0, 1);

        /// <summary>
        /// Only vector times number is defined here; Unity's Vector2 also has number times vector,
        /// subtraction and division.
        /// </summary>
        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
        public static Vector2 operator -(Vector2 v) => new Vector2(-v.x, -v.y);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) : this(x, y, 0) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    /// <summary>A rotation; its Euler angles turn about z, then x, then y, as Unity's do.</summary>
    public struct Quaternion
    {
        /// <summary>
        /// These components are private here, whereas Unity's Quaternion exposes x, y, z and w as
        /// public fields.
        /// </summary>
        float x, y, z, w;
        Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        internal static Quaternion AngleAxis(float degrees, Vector3 axis)
        {
            float half = degrees * MathF.PI / 360, scale = MathF.Sin(half) / MathF.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            return new Quaternion(axis.x * scale, axis.y * scale, axis.z * scale, MathF.Cos(half));
        }

        internal static Quaternion Euler(Vector3 angles) =>
            AngleAxis(angles.y, new Vector3(0, 1, 0)) * AngleAxis(angles.x, new Vector3(1, 0, 0)) * AngleAxis(angles.z, new Vector3(0, 0, 1));

        internal Vector3 eulerAngles => new Vector3(
            Degrees(MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1))),
            Degrees(MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
            Degrees(MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));

        static float Degrees(float radians) => (radians * 180 / MathF.PI + 360) % 360;

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var turned = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(turned.x, turned.y, turned.z);
        }
    }
}
