// Stand-in for the game script host's GTA.Math (ScriptHookVDotNet v3): the vector members the mod uses.
using System;

namespace GTA.Math
{
    public struct Vector3 : IEquatable<Vector3>
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }

        public static Vector3 Zero => new Vector3(0f, 0f, 0f);

        public float Length() => (float)System.Math.Sqrt(X * X + Y * Y + Z * Z);
        public float DistanceTo(Vector3 p) => (p - this).Length();
        public float DistanceToSquared(Vector3 p) => Dot(p - this, p - this);
        public static float Dot(Vector3 a, Vector3 b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

        /// <summary>A point at the given distance around this one, in a random direction on the ground plane.</summary>
        public Vector3 Around(float distance)
        {
            double angle = Host.Random.NextDouble() * 2 * System.Math.PI;
            return this + new Vector3((float)System.Math.Cos(angle) * distance, (float)System.Math.Sin(angle) * distance, 0f);
        }

        /// <summary>The heading (degrees, 0 = north, counter-clockwise) this direction points to.</summary>
        public float ToHeading()
        {
            float h = (float)(System.Math.Atan2(X, Y) * -180.0 / System.Math.PI);
            return h < 0 ? h + 360f : h;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.X, -a.Y, -a.Z);
        public static Vector3 operator *(Vector3 a, float s) => new Vector3(a.X * s, a.Y * s, a.Z * s);
        public static Vector3 operator *(float s, Vector3 a) => a * s;
        public static Vector3 operator /(Vector3 a, float s) => new Vector3(a.X / s, a.Y / s, a.Z / s);
        public static bool operator ==(Vector3 a, Vector3 b) => a.Equals(b);
        public static bool operator !=(Vector3 a, Vector3 b) => !a.Equals(b);
        public bool Equals(Vector3 o) => X == o.X && Y == o.Y && Z == o.Z;
        public override bool Equals(object o) => o is Vector3 v && Equals(v);
        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode() * 7 ^ Z.GetHashCode() * 13;
        /// <summary>
        /// Prints "(x, y, z)" with at most two decimals in the invariant culture, e.g. (1.5, -2,
        /// 0.33) for Z = 0.333; the script host's Vector3 prints "X:1.5 Y:-2 Z:0.333" in the
        /// current culture.
        /// </summary>
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", X, Y, Z);
    }

    public struct Vector2
    {
        public float X, Y;

        public Vector2(float x, float y) { X = x; Y = y; }

        public static Vector2 Zero => new Vector2(0f, 0f);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.X + b.X, a.Y + b.Y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.X - b.X, a.Y - b.Y);
        public override string ToString() => "(" + X + ", " + Y + ")";
    }
}
