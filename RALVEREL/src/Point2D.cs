/*
 * Holds a mutable 2D point in double precision: the X and Y properties and the extra get and set
 * methods all read or write the same two backing fields, so a write through any of them is seen by
 * all the others.
 */
using System;

public class Point2D
{
    private double _x;

    private double _y;

    public Point2D(double x, double y)
    {
        X = x;
        Y = y;
    }

    /// <summary>
    /// Only the x and y components are kept; z is dropped, and the float values widen to double.
    /// </summary>
    public Point2D(UnityEngine.Vector3 v)
    {
        X = v.x;
        Y = v.y;
    }

    public double X
    {
        get
        {
            return this._x;
        }
        set
        {
            this._x = value;
        }
    }

    public double Y
    {
        get
        {
            return this._y;
        }
        set
        {
            this._y = value;
        }
    }

    public override string ToString()
    {
        return String.Format("X={0},Y={1}", X, Y);
    }

    public void SetX(double value)
    {
        _x = value;
    }

    public double GetX()
    {
        return _x;
    }

    public void SetXCoordinate(double value)
    {
        _x = value;
    }

    public void SetYCoordinate(double value)
    {
        _y = value;
    }

    public double GetXCoordinate()
    {
        return _x;
    }

    public double GetXValue()
    {
        return _x;
    }

    public void SetXValueRaw(double value)
    {
        _x = value;
    }

    public double GetYValue()
    {
        return _y;
    }
}
