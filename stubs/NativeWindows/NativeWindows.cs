// Stand-in for the Win32 window calls (user32/shell32 P/Invoke) of NativeWindows: each process has one window whose handle is its process id; messages to another process's window (WM_COPYDATA and the like) travel over a loopback socket found through a file per window in the temp folder, and so do the reads and moves of its place (show state and rectangle), which that process keeps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;
using UnityEngine.StandIn;

public static class NativeWindows
{
    public delegate IntPtr WndProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

    public delegate bool EnumWindowsCallback(IntPtr hWnd, IntPtr lParam);

    private const uint WM_SETTEXT = 0x000C;
    private const uint WM_DESTROY = 0x0002;
    private const uint WM_CLOSE = 0x0010;
    private const uint WM_COPYDATA = 0x004A;
    private const uint WM_NCHITTEST = 0x0084;
    private const uint WM_SYSCOMMAND = 0x0112;
    private const int GWL_WNDPROC = -4;
    private const int GWL_STYLE = -16;
    private const int SPI_GETWORKAREA = 0x0030;
    private const uint SWP_NOSIZE = 0x0001;
    private const uint SWP_NOMOVE = 0x0002;
    private const uint SWP_SHOWWINDOW = 0x0040;
    private const string WindowClass = "UnityWndClass";
    // Not a Win32 message: asks a window's process for its place (show command, rectangle), setting it first when given.
    private const uint StandInPlace = 0xBF01;

    private static readonly IntPtr s_Self = (IntPtr)System.Diagnostics.Process.GetCurrentProcess().Id;
    private static readonly string s_Folder = Path.Combine(Path.GetTempPath(), "NativeWindows");
    private static readonly object s_Lock = new object();
    private static IntPtr s_WndProcPtr = IntPtr.Zero;
    private static WndProc s_WndProc;
    private static uint s_Style = 0x10CF0000;
    private static int s_ShowCmd = 1;
    private static int s_Left, s_Top, s_Right = Screen.width, s_Bottom = Screen.height;
    private static string s_Title = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

    static NativeWindows()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Directory.CreateDirectory(s_Folder);
        string file = Path.Combine(s_Folder, s_Self.ToString());
        File.WriteAllText(file, ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
        AppDomain.CurrentDomain.ProcessExit += (s, e) => File.Delete(file);
        new Thread(() => Listen(listener)) { IsBackground = true, Name = "NativeWindows" }.Start();
    }

    // One connection carries one message: sender handle, message, dwData, byte count, bytes; one byte answers receipt.
    private static void Listen(TcpListener listener)
    {
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                try
                {
                    var reader = new BinaryReader(client.GetStream());
                    IntPtr sender = (IntPtr)reader.ReadInt32();
                    uint msg = reader.ReadUInt32();
                    long dwData = reader.ReadInt64();
                    byte[] data = reader.ReadBytes(reader.ReadInt32());
                    if (msg == StandInPlace)
                    {
                        client.GetStream().WriteByte(1);
                        var writer = new BinaryWriter(client.GetStream());
                        foreach (int value in Place(s_Self, data.Length == 0 ? null : Ints(data)))
                        {
                            writer.Write(value);
                        }
                        writer.Flush();
                        continue;
                    }
                    // Unlike Win32 SendMessage, which waits for the target's window procedure, the
                    // receipt byte goes back once the message is queued on the player, before
                    // Deliver runs.
                    Player.Post(() => Deliver(sender, msg, dwData, data));
                    client.GetStream().WriteByte(1);
                }
                catch (IOException)
                {
                }
            }
        }
    }

    private static void Deliver(IntPtr sender, uint msg, long dwData, byte[] data)
    {
        if (msg != WM_COPYDATA)
        {
            // Messages other than WM_COPYDATA arrive with lParam zero, whatever the sender passed,
            // and with wParam cut to 32 bits.
            Dispatch(s_Self, msg, sender, IntPtr.Zero);
            return;
        }
        IntPtr lpData = Marshal.AllocHGlobal(Math.Max(1, data.Length));
        IntPtr cds = Marshal.AllocHGlobal(IntPtr.Size * 3);
        try
        {
            Marshal.Copy(data, 0, lpData, data.Length);
            Marshal.WriteIntPtr(cds, 0, (IntPtr)dwData);
            Marshal.WriteInt32(cds, IntPtr.Size, data.Length);
            Marshal.WriteIntPtr(cds, IntPtr.Size * 2, lpData);
            Dispatch(s_Self, msg, sender, cds);
        }
        finally
        {
            Marshal.FreeHGlobal(cds);
            Marshal.FreeHGlobal(lpData);
        }
    }

    private static IntPtr Dispatch(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
    {
        WndProc proc = s_WndProc;
        return proc != null ? proc(hWnd, msg, wParam, lParam) : DefWindowProc(hWnd, msg, wParam, lParam);
    }

    // A window's place: show command, left, top, right, bottom; set first when given. Another process's window answers
    // over its socket (null when it is gone).
    private static int[] Place(IntPtr hWnd, int[] set = null)
    {
        if (hWnd != s_Self)
        {
            byte[] answer = new byte[20];
            byte[] data = new byte[set == null ? 0 : 20];
            if (set != null)
            {
                Buffer.BlockCopy(set, 0, data, 0, 20);
            }
            return PostRemote(hWnd, StandInPlace, IntPtr.Zero, 0, data, answer) ? Ints(answer) : null;
        }
        lock (s_Lock)
        {
            if (set != null)
            {
                s_ShowCmd = set[0];
                SetRect(set[1], set[2], set[3], set[4]);
            }
            return new[] { s_ShowCmd, s_Left, s_Top, s_Right, s_Bottom };
        }
    }

    private static int[] Ints(byte[] data)
    {
        int[] ints = new int[data.Length / 4];
        Buffer.BlockCopy(data, 0, ints, 0, ints.Length * 4);
        return ints;
    }

    private static bool PostRemote(IntPtr hWnd, uint msg, IntPtr wParam, long dwData, byte[] data, byte[] answer = null)
    {
        string file = Path.Combine(s_Folder, hWnd.ToString());
        if (!File.Exists(file))
        {
            return false;
        }
        try
        {
            using (var client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, int.Parse(File.ReadAllText(file)));
                client.ReceiveTimeout = 5000;
                var writer = new BinaryWriter(client.GetStream());
                writer.Write(wParam.ToInt32());
                writer.Write(msg);
                writer.Write(dwData);
                writer.Write(data.Length);
                writer.Write(data);
                writer.Flush();
                bool received = client.GetStream().ReadByte() == 1;
                if (received && answer != null)
                {
                    byte[] read = new BinaryReader(client.GetStream()).ReadBytes(answer.Length);
                    Buffer.BlockCopy(read, 0, answer, 0, read.Length);
                    return read.Length == answer.Length;
                }
                return received;
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is FormatException)
        {
            return false;
        }
    }

    private static bool IsAlive(int pid)
    {
        try
        {
            return !System.Diagnostics.Process.GetProcessById(pid).HasExited;
        }
        catch (ArgumentException)
        {
            return false;
        }
    }

    private static List<IntPtr> Windows()
    {
        var list = new List<IntPtr> { s_Self };
        foreach (string file in Directory.GetFiles(s_Folder))
        {
            if (int.TryParse(Path.GetFileName(file), out int pid) && (IntPtr)pid != s_Self)
            {
                if (IsAlive(pid))
                {
                    list.Add((IntPtr)pid);
                }
                else
                {
                    File.Delete(file);
                }
            }
        }
        return list;
    }

    public static IntPtr SendMessage<T>(IntPtr hWnd, uint msg, IntPtr wParam, ref T lParam) where T : struct
    {
        IntPtr buf = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(T)));
        try
        {
            Marshal.StructureToPtr(lParam, buf, false);
            if (hWnd == s_Self)
            {
                IntPtr ret = Dispatch(hWnd, msg, wParam, buf);
                lParam = (T)Marshal.PtrToStructure(buf, typeof(T));
                return ret;
            }
            byte[] data = new byte[0];
            long dwData = 0;
            if (msg == WM_COPYDATA)
            {
                dwData = Marshal.ReadIntPtr(buf, 0).ToInt64();
                data = new byte[Marshal.ReadInt32(buf, IntPtr.Size)];
                Marshal.Copy(Marshal.ReadIntPtr(buf, IntPtr.Size * 2), data, 0, data.Length);
            }
            // A remote send returns 1 when the message was received and 0 when the window is gone,
            // never the window procedure's result as in Win32; lParam is not written back.
            return PostRemote(hWnd, msg, wParam, dwData, data) ? (IntPtr)1 : IntPtr.Zero;
        }
        finally
        {
            Marshal.FreeHGlobal(buf);
        }
    }

    public static IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
    {
        if (hWnd == s_Self)
        {
            return Dispatch(hWnd, msg, wParam, lParam);
        }
        return PostRemote(hWnd, msg, wParam, 0, new byte[0]) ? (IntPtr)1 : IntPtr.Zero;
    }

    public static IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, int lParam)
    {
        return SendMessage(hWnd, msg, wParam, (IntPtr)lParam);
    }

    public static IntPtr DefWindowProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
    {
        switch (msg)
        {
            // HTCLIENT whatever the cursor position; Win32 works out the hit area from the point
            // in lParam.
            case WM_NCHITTEST:
                return (IntPtr)1;
            case WM_SETTEXT:
                s_Title = Marshal.PtrToStringUni(lParam);
                return (IntPtr)1;
            case WM_CLOSE:
                Dispatch(hWnd, WM_DESTROY, IntPtr.Zero, IntPtr.Zero);
                return IntPtr.Zero;
            // Only SC_MINIMIZE, SC_MAXIMIZE and SC_RESTORE change the stored show command (to 2, 3
            // and 1); other system commands do nothing, whereas Win32 sends WM_CLOSE for SC_CLOSE.
            case WM_SYSCOMMAND:
                int command = wParam.ToInt32() & 0xFFF0;
                s_ShowCmd = command == 0xF020 ? 2 : command == 0xF030 ? 3 : command == 0xF120 ? 1 : s_ShowCmd;
                return IntPtr.Zero;
        }
        return IntPtr.Zero;
    }

    public static IntPtr CallWindowProc(IntPtr lpPrevWndFunc, IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
    {
        if (lpPrevWndFunc == IntPtr.Zero)
        {
            return DefWindowProc(hWnd, msg, wParam, lParam);
        }
        var proc = (WndProc)Marshal.GetDelegateForFunctionPointer(lpPrevWndFunc, typeof(WndProc));
        return proc(hWnd, msg, wParam, lParam);
    }

    public static IntPtr SetWindowLongPtr(HandleRef hWnd, int nIndex, IntPtr dwNewLong)
    {
        if (hWnd.Handle != s_Self)
        {
            return IntPtr.Zero;
        }
        if (nIndex == GWL_WNDPROC)
        {
            IntPtr old = s_WndProcPtr;
            s_WndProcPtr = dwNewLong;
            s_WndProc = dwNewLong == IntPtr.Zero ? null : (WndProc)Marshal.GetDelegateForFunctionPointer(dwNewLong, typeof(WndProc));
            return old;
        }
        // Indices other than GWL_WNDPROC and GWL_STYLE, such as GWL_EXSTYLE, are not stored and
        // read back as 0, and another process's window is never changed.
        return (IntPtr)SetWindowLong(hWnd.Handle, nIndex, (uint)dwNewLong.ToInt64());
    }

    public static int SetWindowLong32(IntPtr hWnd, int nIndex, int dwNewLong)
    {
        return SetWindowLongPtr(new HandleRef(null, hWnd), nIndex, (IntPtr)dwNewLong).ToInt32();
    }

    public static uint GetWindowLong(IntPtr hWnd, int nIndex)
    {
        return hWnd == s_Self && nIndex == GWL_STYLE ? s_Style : 0;
    }

    public static uint SetWindowLong(IntPtr hWnd, int nIndex, uint dwNewLong)
    {
        uint old = GetWindowLong(hWnd, nIndex);
        if (hWnd == s_Self && nIndex == GWL_STYLE)
        {
            s_Style = dwNewLong;
        }
        return old;
    }

    public static void PostQuitMessage(int nExitCode)
    {
        // Win32 only posts WM_QUIT to the thread's queue with the exit code; here the player quits
        // at once and nExitCode is ignored.
        Application.Quit();
    }

    public static bool ShowWindow(IntPtr hWnd, uint nCmdShow)
    {
        int[] place = Place(hWnd);
        if (place == null)
        {
            return false;
        }
        // SW_RESTORE (9) is stored as 1 and any other command as given, so SW_MINIMIZE (6) does
        // not count for IsIconic, which checks for 2 only, though Win32 minimizes for it.
        place[0] = nCmdShow == 9 ? 1 : (int)nCmdShow;
        Place(hWnd, place);
        return place[0] != 0;
    }

    public static bool IsIconic(IntPtr hWnd)
    {
        return Place(hWnd)?[0] == 2;
    }

    // WINDOWPLACEMENT: length, flags, showCmd, ptMinPosition, ptMaxPosition, rcNormalPosition.
    public static bool GetWindowPlacement<T>(IntPtr hWnd, ref T lpwndpl) where T : struct
    {
        int[] place = Place(hWnd);
        if (place == null)
        {
            return false;
        }
        // Only showCmd and rcNormalPosition are written, and the rectangle is the current one even
        // when maximized, not Win32's restored position.
        lpwndpl = Fill(lpwndpl, 8, place[0]);
        lpwndpl = Fill(lpwndpl, 28, place[1], place[2], place[3], place[4]);
        return true;
    }

    public static bool SetWindowPlacement<T>(IntPtr hWnd, ref T lpwndpl) where T : struct
    {
        int[] rect = Read(lpwndpl, 28, 4);
        return Place(hWnd, new[] { Read(lpwndpl, 8, 1)[0], rect[0], rect[1], rect[2], rect[3] }) != null;
    }

    public static bool GetWindowRect<T>(IntPtr hWnd, out T lpRect) where T : struct
    {
        lpRect = default(T);
        int[] place = Place(hWnd);
        if (place == null)
        {
            return false;
        }
        lpRect = Fill(lpRect, 0, place[1], place[2], place[3], place[4]);
        return true;
    }

    public static bool MoveWindow(IntPtr hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint)
    {
        int[] place = Place(hWnd);
        return place != null && Place(hWnd, new[] { place[0], x, y, x + nWidth, y + nHeight }) != null;
    }

    public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags)
    {
        int[] place = Place(hWnd);
        if (place == null)
        {
            return false;
        }
        // hWndInsertAfter is ignored, and of the flags only SWP_NOMOVE, SWP_NOSIZE and
        // SWP_SHOWWINDOW count; SWP_HIDEWINDOW leaves the window shown.
        int left = (uFlags & SWP_NOMOVE) != 0 ? place[1] : x;
        int top = (uFlags & SWP_NOMOVE) != 0 ? place[2] : y;
        int width = (uFlags & SWP_NOSIZE) != 0 ? place[3] - place[1] : cx;
        int height = (uFlags & SWP_NOSIZE) != 0 ? place[4] - place[2] : cy;
        int showCmd = (uFlags & SWP_SHOWWINDOW) != 0 && place[0] == 0 ? 1 : place[0];
        return Place(hWnd, new[] { showCmd, left, top, left + width, top + height }) != null;
    }

    public static bool SetForegroundWindow(IntPtr hWnd)
    {
        // Nothing is brought forward: the answer is only whether the handle is this window or
        // another live one with a file.
        return Windows().Contains(hWnd);
    }

    public static IntPtr SetFocus(IntPtr hWnd)
    {
        return s_Self;
    }

    public static IntPtr MonitorFromWindow(IntPtr hwnd, int dwFlags)
    {
        return (IntPtr)1;
    }

    // MONITORINFO: cbSize, rcMonitor, rcWork, dwFlags; one primary monitor the size of the screen.
    public static bool GetMonitorInfo<T>(IntPtr hMonitor, T lpmi) where T : class
    {
        if (hMonitor != (IntPtr)1)
        {
            return false;
        }
        IntPtr buf = Marshal.AllocHGlobal(Marshal.SizeOf(lpmi));
        try
        {
            Marshal.StructureToPtr(lpmi, buf, false);
            int[] values = { 0, 0, Screen.currentResolution.width, Screen.currentResolution.height };
            Marshal.Copy(values, 0, buf + 4, 4);
            Marshal.Copy(values, 0, buf + 20, 4);
            Marshal.WriteInt32(buf, 36, 1);
            Marshal.PtrToStructure(buf, lpmi);
        }
        finally
        {
            Marshal.FreeHGlobal(buf);
        }
        return true;
    }

    public static bool SystemParametersInfo<T>(int uiAction, int uiParam, out T pvParam, int fWinIni) where T : struct
    {
        pvParam = default(T);
        if (uiAction != SPI_GETWORKAREA)
        {
            return false;
        }
        pvParam = Fill(pvParam, 0, 0, 0, Screen.currentResolution.width, Screen.currentResolution.height);
        return true;
    }

    public static IntPtr FindWindow(string lpClassName, string lpWindowName)
    {
        // Only this process's window can be found; a null class name matches nothing here, while
        // Win32 takes it as any class across all top-level windows.
        bool match = lpClassName == WindowClass && (string.IsNullOrEmpty(lpWindowName) || lpWindowName == s_Title);
        return match ? s_Self : IntPtr.Zero;
    }

    // No taskbar on this machine.
    public static IntPtr SHAppBarMessage<T>(int dwMessage, ref T pData) where T : struct
    {
        return IntPtr.Zero;
    }

    public static bool EnumWindows(EnumWindowsCallback lpEnumFunc, IntPtr lParam)
    {
        foreach (IntPtr hWnd in Windows())
        {
            if (!lpEnumFunc(hWnd, lParam))
            {
                return false;
            }
        }
        return true;
    }

    public static int GetParent(IntPtr hWnd)
    {
        return 0;
    }

    public static int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId)
    {
        // Any handle, even one with no process, gives its own value as both process and thread id;
        // Win32 returns 0 for an invalid handle.
        lpdwProcessId = hWnd.ToInt32();
        return lpdwProcessId;
    }

    private static void SetRect(int left, int top, int right, int bottom)
    {
        lock (s_Lock)
        {
            s_Left = left;
            s_Top = top;
            s_Right = right;
            s_Bottom = bottom;
        }
    }

    private static T Fill<T>(T value, int offset, params int[] ints) where T : struct
    {
        IntPtr buf = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(T)));
        try
        {
            Marshal.StructureToPtr(value, buf, false);
            Marshal.Copy(ints, 0, buf + offset, ints.Length);
            return (T)Marshal.PtrToStructure(buf, typeof(T));
        }
        finally
        {
            Marshal.FreeHGlobal(buf);
        }
    }

    private static int[] Read<T>(T value, int offset, int count) where T : struct
    {
        IntPtr buf = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(T)));
        try
        {
            Marshal.StructureToPtr(value, buf, false);
            int[] ints = new int[count];
            Marshal.Copy(buf + offset, ints, 0, count);
            return ints;
        }
        finally
        {
            Marshal.FreeHGlobal(buf);
        }
    }
}
