/*
 * Holds integer points for the simulation, with equality, squared and rounded-down distances, sign
 * directions and fixed-speed steps toward a point. Distances go through an integer Newton square
 * root over long, and the steps truncate toward the start. The fields are serialised with
 * protobuf-net as ZigZag varints.
 */
using System;
using ProtoBuf;

namespace Quaterex.ProjectM.BattleSimulater
{
    /// <summary>
    /// A battle-field point or grid index. Integer maths only, so every machine simulates alike.
    /// </summary>
    [ProtoContract]
    public struct Vector2D
    {
        /// <summary>
        /// ZigZag keeps negative coordinates short on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.ZigZag)]
        public int X;
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.ZigZag)]
        public int Y;

        public Vector2D(int x, int y)
        {
            X = x;
            Y = y;
        }

        public static bool operator ==(Vector2D a, Vector2D b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(Vector2D a, Vector2D b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Vector2D && this == (Vector2D)obj; }
        public override int GetHashCode() { return X * 7919 + Y; }
        public override string ToString() { return string.Format("({0},{1})", X, Y); }

        /// <summary>
        /// A squared distance computed in int, so it can compare distances without a root.
        /// </summary>
        public static int DistancePow(Vector2D a, Vector2D b)
        {
            int dx = b.X - a.X, dy = b.Y - a.Y;
            return dx * dx + dy * dy;
        }

        public static int Distance(Vector2D a, Vector2D b)
        {
            // The squares are taken in long, and the root is rounded down: (3,4) gives 5, and
            // (1,1) gives 1.
            long dx = b.X - a.X, dy = b.Y - a.Y;
            return (int)Sqrt(dx * dx + dy * dy);
        }

        public static int DirectionOfX(Vector2D from, Vector2D to) { return Math.Sign(to.X - from.X); }
        public static int DirectionOfY(Vector2D from, Vector2D to) { return Math.Sign(to.Y - from.Y); }

        /// <summary>
        /// Moves from toward to by speed (units per second) over deltaMs, stopping at to.
        /// </summary>
        public static Vector2D Interpolate(Vector2D from, Vector2D to, int speed, int deltaMs)
        {
            // The distance covered this tick. For example, speed 300 over 33 ms gives 9.
            long step = (long)speed * deltaMs / 1000;
            long dist = Distance(from, to);
            if (dist <= step)
            {
                return to;
            }
            // Each axis moves in proportion to its share of the distance, truncated toward the
            // start.
            return new Vector2D(from.X + (int)((to.X - from.X) * step / dist), from.Y + (int)((to.Y - from.Y) * step / dist));
        }

        public static Vector2D InterpolateInX(Vector2D from, int destX, int speed, int deltaMs)
        {
            // Moves along X only, keeping Y; destX is reached exactly once it is within one step.
            int step = (int)((long)speed * deltaMs / 1000);
            if (Math.Abs(destX - from.X) <= step)
            {
                return new Vector2D(destX, from.Y);
            }
            return new Vector2D(from.X + Math.Sign(destX - from.X) * step, from.Y);
        }

        /// <summary>
        /// Integer Newton iteration giving the floor of the root. For example, 10 goes 10, 5, 3 and
        /// stops at 3.
        /// </summary>
        private static long Sqrt(long n)
        {
            if (n <= 0)
            {
                return 0;
            }
            long x = n, y = (x + 1) / 2;
            while (y < x)
            {
                x = y;
                y = (x + n / x) / 2;
            }
            return x;
        }
    }

    /// <summary>
    /// A point in long coordinates, for products that would overflow int.
    /// </summary>
    public struct HighPrecisionVector2D
    {
        public long X;
        public long Y;
    }
}
