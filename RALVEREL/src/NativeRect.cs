/// <summary>
/// Integer rectangle stored as four edges, with position and size properties computed from them.
/// The X and Y setters move the whole rectangle: the opposite edge shifts by the same delta, so
/// width and height stay the same. For example, with Left=10 and Right=30, setting X=15 gives Right
/// = 30 - (10 - 15) = 35, so the width stays 20. The Width and Height setters keep Left and Top
/// fixed and move only Right or Bottom. Equality, both operators and Equals all compare the four
/// edges through EqualsRect. The hash folds the edges in with multiply-add in int arithmetic, and
/// ToString formats them with the current culture.
/// </summary>
public struct NativeRect
{
    public int Left, Top, Right, Bottom;

    public int Y
    {
        get => Top;

        set
        {
            Bottom -= Top - value;
            Top = value;
        }
    }

    public int Height
    {
        get => Bottom - Top;

        set => Bottom = value + Top;
    }

    public bool EqualsRect(NativeRect other)
    {
        return
            other.Left == Left &&
            other.Top == Top &&
            other.Right == Right &&
            other.Bottom == Bottom;
    }

    public static bool operator !=(NativeRect a, NativeRect b)
    {
        return !a.EqualsRect(b);
    }

    public static bool operator ==(NativeRect a, NativeRect b)
    {
        return a.EqualsRect(b);
    }

    public int X
    {
        get => Left;

        set
        {
            Right -= Left - value;
            Left = value;
        }
    }

    public NativeRect(int left, int top, int right, int bottom)
    {
        this.Left = left;
        this.Top = top;
        this.Right = right;
        this.Bottom = bottom;
    }

    public int Width { get => Right - Left; set => Right = value + Left; }

    public override bool Equals(object obj)
    {
        return obj is NativeRect && EqualsRect((NativeRect)obj);
    }

    public override int GetHashCode()
    {
        var hashCode = 943873181;
        hashCode = hashCode * -1521134295 + Left;
        hashCode = hashCode * -1521134295 + Top;
        hashCode = hashCode * -1521134295 + Right;
        hashCode = hashCode * -1521134295 + Bottom;
        return hashCode;
    }

    public override string ToString()
    {
        return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{{Left={0},Top={1},Right={2},Bottom={3}}}", new object[] { Left, Top, Right, Bottom });
    }
}
