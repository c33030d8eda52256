// Stand-in for UrhoSharp: the value types the project uses (Color, IntVector2, IntRect).
namespace Urho
{
    public struct Color
    {
        public float R, G, B, A;

        public Color(float r, float g, float b, float a = 1f) { R = r; G = g; B = b; A = a; }

        public static readonly Color White = new Color(1, 1, 1);
        public static readonly Color Black = new Color(0, 0, 0);
        public static readonly Color Gray = new Color(0.5f, 0.5f, 0.5f);
        public static readonly Color Red = new Color(1, 0, 0);
        public static readonly Color Green = new Color(0, 1, 0);
        public static readonly Color Yellow = new Color(1, 1, 0);
        public static readonly Color Transparent = new Color(0, 0, 0, 0);
    }

    public struct IntVector2
    {
        public int X, Y;

        public IntVector2(int x, int y) { X = x; Y = y; }

        public static IntVector2 operator +(IntVector2 a, IntVector2 b) => new IntVector2(a.X + b.X, a.Y + b.Y);
        public static IntVector2 operator -(IntVector2 a, IntVector2 b) => new IntVector2(a.X - b.X, a.Y - b.Y);
        public static bool operator ==(IntVector2 a, IntVector2 b) => a.X == b.X && a.Y == b.Y;
        public static bool operator !=(IntVector2 a, IntVector2 b) => !(a == b);
        public override bool Equals(object obj) => obj is IntVector2 v && v == this;
        public override int GetHashCode() => X * 31 + Y;
    }

    public struct IntRect
    {
        public int Left, Top, Right, Bottom;

        public IntRect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
    }
}
