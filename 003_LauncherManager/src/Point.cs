/*
 * Integer two-dimensional coordinate value type whose Equals and equality operators compare both X
 * and Y.
 */
namespace LauncherManager
{
    /// <summary>
    /// 二维整数坐标
    /// </summary>
    public struct Point
    {
        /// <summary>
        /// X
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// Y
        /// </summary>
        public int Y { get; set; }

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public override bool Equals(object obj)
        {
            // A boxed value of any other type, or null, returns false before the cast.
            return obj is Point && this == (Point)obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Example: new Point(3, -1) prints "x=3, y=-1".
            return "x=" + X + ", y=" + Y;
        }

        public static bool operator ==(Point p1, Point p2)
        {
            return p1.X == p2.X && p1.Y == p2.Y;
        }

        public static bool operator !=(Point p1, Point p2)
        {
            return p1.X != p2.X || p1.Y != p2.Y;
        }
    }
}
