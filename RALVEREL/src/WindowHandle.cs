/*
 * Wraps this process's native window handle and a parent handle. If the own handle cannot be
 * found, construction throws. The parent comes from the launch payload's process ID when the
 * payload is GameProcessLaunchInfo, and otherwise it is the own handle.
 */
using System;
using System.Runtime.InteropServices;

public class WindowHandle
{
    private const int GwlStyle = -16;
    private const uint CaptionStyleMask = 0xFF3FFFFFu;

    public readonly HandleRef Ref;
    private readonly HandleRef _mcRef;

    public IntPtr ParentHandle
    {
        get { return _mcRef.Handle; }
    }

    public IntPtr Value
    {
        get { return Ref.Handle; }
    }

    public WindowHandle(ArgumentPayload payload)
    {
        IntPtr ownHandle = ItemFactory.GetNativeHandle(ContextProvider.GetProcessId());
        if (ownHandle == IntPtr.Zero)
        {
            throw new Exception("Can not get handle myself.");
        }

        Ref = new HandleRef(null, ownHandle);

        var launchInfo = payload as GameProcessLaunchInfo;
        IntPtr parentHandle = launchInfo != null
            ? ItemFactory.GetNativeHandle(launchInfo.MCProcID)
            : Ref.Handle;
        _mcRef = new HandleRef(null, parentHandle);

        // Reads the style at index -16, masks it and writes it back; the mask clears only the two
        // bits at 0x00C00000, the Win32 WS_CAPTION value, and keeps every other style bit.
        uint style = NativeWindows.GetWindowLong(Value, GwlStyle);
        style &= CaptionStyleMask;
        NativeWindows.SetWindowLong(Value, GwlStyle, style);
    }
}
