/*
 * Declares structs for Win32 interop; since C# structs default to sequential layout, their field
 * order is their memory order.
 */
using System;
using System.Runtime.InteropServices;

public struct RectangleGroup
{
    /// <summary>
    /// Marshals Corners inline as a fixed block of three NativeRect values rather than a pointer.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public NativeRect[] Corners;
    public WindowPosition lppos;
}

public struct AppBarInfo
{
    public int cbSize;
    public IntPtr Handle;
    public int uCallbackMessage;
    public int uEdge;
    public NativeRect Bounds;
    public IntPtr lParam;
}

public struct DragRangeInfo
{
    public int Length;
    public int Flag;
    public WindowState Command;
    public GridPoint MinimumPosition;
    public GridPoint MaximumPosition;
    public NativeRect Rectangle;
}
