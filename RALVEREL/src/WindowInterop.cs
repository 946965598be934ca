/*
 * Defines Win32 app bar messages, monitor lookup flags, a window layer and a window position
 * record.
 */
using System;

public enum AppBarMessage : int
{
    ABM_NEW = 0,
    ABM_REMOVE = 1,
    ABM_QUERYPOS = 2,
    ABM_SETPOS = 3,
    ABM_GETSTATE = 4,
    ABM_GETTASKBARPOS = 5,
    ABM_ACTIVATE = 6,
    ABM_GETAUTOHIDEBAR = 7,
    ABM_SETAUTOHIDEBAR = 8,
    ABM_WINDOWPOSCHANGED = 9,
    ABM_SETSTATE = 10,
}

public enum MonitorFlags : uint
{
    MONITOR_DEFAULTTONULL = 0u,
    MONITOR_DEFAULTTOPRIMARY = 1u,
    MONITOR_DEFAULTTONEAREST = 2u,
}

public enum WindowLayer : int
{
    Bottom = 0,
    Normal = 1,
    TopMost = 2,
}

/// <summary>
/// Fields follow the Win32 WINDOWPOS order, and a struct's default sequential layout keeps that
/// order when marshalled.
/// </summary>
public struct WindowPosition
{
    public IntPtr hwnd;
    public IntPtr hwndInsertAfter;
    public int x;
    public int y;
    public int cx;
    public int cy;
    public uint flags;
}
