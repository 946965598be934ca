/*
 * Rotates a 2D vector counterclockwise by an angle in degrees.
 */
using UnityEngine;

public static class Vector2Extensions
{
    public static Vector2 Rotate(this Vector2 origin, float angle)
    {
        // Holds the sine; for example, rotating (1,0) by 90 gives about (0,1).
        var angleRadians = Mathf.Sin(angle * Mathf.Deg2Rad);
        var angleCosine = Mathf.Cos(angle * Mathf.Deg2Rad);

        var xval = origin.x;
        var yval = origin.y;

        origin.x = angleCosine * xval - angleRadians * yval;
        origin.y = angleRadians * xval + angleCosine * yval;

        return origin;
    }
}
