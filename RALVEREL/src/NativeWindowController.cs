/*
 * Turns the process's own Windows window into a borderless, app-drawn window and keeps its size in
 * line with the current ScreenAdapter style. The constructor finds the window handle, strips its
 * caption, places it and installs StaticWndProc, which reaches HandleWindowMessage through the
 * static _instance. That handler does custom hit-testing for edges, corners and a title strip. It
 * clamps drag-resizing through CalculateResizeRect and ClampResize, reports size limits, relays
 * WM_COPYDATA packets and hands every other message to the previous procedure. Initialize must
 * follow construction to register callbacks and set MCHandle. Public helpers show, hide, activate
 * and tile other processes' windows while keeping LayoutManager's area matched to the real window
 * rect.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Events;
using tortenia;

/// <summary>
/// Only the most recently constructed instance receives native messages, because the constructor
/// overwrites the static _instance that the callback uses.
/// </summary>
public class NativeWindowController : IDisposable {
    /// <summary>
    /// Win32 message, system-command, style, hit-test, show-window and SetWindowPos values passed
    /// to the NativeWindows calls below.
    /// </summary>
    private const uint WM_SYSCOMMAND = 0x0112;
    private const uint WM_SETTEXT = 0x000C;
    private const int SC_MINIMIZE = 0xF020;
    private const int SC_MAXIMIZE = 0xF030;
    private const int SC_RESTORE = 0xF120;
    private const int GWL_STYLE = -16;
    private const int GWL_WNDPROC = -4;
    private const uint WS_CAPTION = 0x00C00000;
    /// <summary>
    /// Hit-test codes returned from WM_NCHITTEST; the handler only replaces HTCLIENT with one of
    /// the edge, corner or caption codes.
    /// </summary>
    private const int HTCLIENT = 1;
    private const int HTCAPTION = 2;
    private const int HTLEFT = 10;
    private const int HTRIGHT = 11;
    private const int HTTOP = 12;
    private const int HTTOPLEFT = 13;
    private const int HTTOPRIGHT = 14;
    private const int HTBOTTOM = 15;
    private const int HTBOTTOMLEFT = 16;
    private const int HTBOTTOMRIGHT = 17;
    private const int WVR_VALIDRECTS = 0x0400;
    /// <summary>
    /// A WM_SIZING wParam equal to this value is ignored; any other value is cast directly to
    /// ResizeEdge.
    /// </summary>
    private const int SizingMoveEdge = 9;
    /// <summary>
    /// wParam values of WM_SIZE; only maximized and restored cause work, and the two
    /// MAXSHOW/MAXHIDE values are explicitly ignored.
    /// </summary>
    private const int SIZE_RESTORED = 0;
    private const int SIZE_MAXIMIZED = 2;
    private const int SIZE_MAXSHOW = 3;
    private const int SIZE_MAXHIDE = 4;
    private const uint SW_HIDE = 0;
    private const uint SW_SHOWNORMAL = 1;
    private const uint SW_RESTORE = 9;
    private const uint SWP_NOSIZE = 0x0001;
    private const uint SWP_NOMOVE = 0x0002;
    private const uint SWP_NOACTIVATE = 0x0010;
    private const uint SWP_SHOWWINDOW = 0x0040;
    /// <summary>
    /// Used as a pair: setting topmost and then not-topmost raises a window to the top of the
    /// z-order without leaving it topmost.
    /// </summary>
    private const int HWND_TOPMOST = -1;
    private const int HWND_NOTOPMOST = -2;
    private const int MONITOR_DEFAULTTONEAREST = 2;
    private const int SPI_GETWORKAREA = 0x0030;
    private const int ABM_GETTASKBARPOS = 5;

    #region dependent

    /// <summary>
    /// Handle of this process's own window, assigned once in the constructor and used by nearly
    /// every native call here.
    /// </summary>
    public HandleRef hMainWindow;
    /// <summary>
    /// Function pointer for newWndProc that was installed as the window procedure.
    /// </summary>
    private IntPtr newWndProcPtr;
    /// <summary>
    /// Procedure that was installed before; CallWindowProc forwards unhandled messages to it.
    /// </summary>
    private IntPtr oldWndProcPtr;
    /// <summary>
    /// Keeps the delegate referenced so the garbage collector cannot collect it while native code
    /// still calls through newWndProcPtr.
    /// </summary>
    private NativeWindows.WndProc newWndProc;
    /// <summary>
    /// Edge being dragged in the current size/move loop: reset to None on enter and exit, set on
    /// each WM_SIZING, and read by the WM_SIZE restore branch.
    /// </summary>
    private ResizeEdge _size_window_side;
    /// <summary>
    /// Last activation state, re-sent to listeners by NotifyActivated and ReapplyActivated.
    /// </summary>
    private bool _activated;
    /// <summary>
    /// Returns the width kept out of the right end of the caption strip; when null, 95 pixels are
    /// used.
    /// </summary>
    private Func<float> GetTitleWidthPaddingFunc;
    /// <summary>
    /// Target of the static callback, which cannot carry an instance itself.
    /// </summary>
    private static NativeWindowController _instance;
    #endregion
    private UnityEvent<bool> OnActiveChanged = new UnityEvent<bool>();
    /// <summary>
    /// Stays -1 until Initialize runs; IsMcProcessAlive treats a negative id as alive.
    /// </summary>
    private int _mcProcessId = -1;
    private readonly UnityEvent OnClose = new UnityEvent();
    /// <summary>
    /// Receives parsed WM_COPYDATA packets; when it is null, only the exit packet is acted on.
    /// </summary>
    private PacketHandler _onTransfer;
    private readonly Action _exit;

    /// <summary>
    /// Same effect as Dispose; later activation changes reach no one.
    /// </summary>
    public void RemoveActiveChangedListeners() {
        OnActiveChanged.RemoveAllListeners();
    }

    /// <summary>
    /// SendMessage is synchronous, so the system command passes through HandleWindowMessage and
    /// then the previous procedure before this returns.
    /// </summary>
    public void Minimize() {
        NativeWindows.SendMessage(hMainWindow.Handle, WM_SYSCOMMAND, (IntPtr) SC_MINIMIZE, 0);
    }

    public NativeWindowController(Action exit) {
        // Must be assigned before the window procedure is replaced below, because StaticWndProc
        // dereferences it on the first message.
        _instance = this;
        _exit = exit;
        // Looks up the window of the current process id; without one nothing can be hooked, so
        // construction fails.
        var handle = ItemFactory.GetNativeHandle(ContextProvider.GetCurrentProcessId());
        if (handle == IntPtr.Zero) {
            throw new Exception("Can not get handle myself.");
        }

        hMainWindow = new HandleRef(null, handle);
        //Init size
        LayoutManager.CurrentStyle.UpdateMaxArea(GetMonitorWorkArea(hMainWindow.Handle));
        // Clearing WS_CAPTION removes the system title bar; dragging and resizing are then
        // supplied by the NCHITTEST handling.
        var style = NativeWindows.GetWindowLong(hMainWindow.Handle, GWL_STYLE);
        style &= ~WS_CAPTION;
        NativeWindows.SetWindowLong(hMainWindow.Handle, GWL_STYLE, style);
        // Wrap, convert to a pointer, and swap in the new procedure, keeping the old one for
        // forwarding.
        newWndProc = new NativeWindows.WndProc(StaticWndProc);
        newWndProcPtr = Marshal.GetFunctionPointerForDelegate(newWndProc);
        oldWndProcPtr = ReplaceWindowLong(hMainWindow, GWL_WNDPROC, newWndProcPtr);
        _activated = true;
        // Centers the default size on the work area; a 1920x1040 area at (0,0) with a 1280x720
        // default gives position (320,160).
        var windowWorkRect = GetMonitorWorkArea(hMainWindow.Handle);
        var size = LayoutManager.CurrentStyle.DefaultScreenArea;
        var pos = new Vector2(windowWorkRect.x + windowWorkRect.width / 2 - size.x / 2,
            windowWorkRect.y + windowWorkRect.height / 2 - size.y / 2);
        var rect = Rect.zero;
        // The main process takes the centered rect; other processes cascade from it by GcIndex mod
        // 4, so index 2 lands at (382,246) in the example above.
        if (AppEnvironment.IsMainProcess()) {
            rect = new Rect(pos.x, pos.y, size.x, size.y);
        }
        else {
            PlaceByIndex(LayoutManager.CurrentStyle, AppEnvironment.GcIndex % 4, pos.x, pos.y,
                ref rect);
        }

        // Moves the window and records the area in LayoutManager.
        SetWindowRect(rect);
    }

    /// <summary>
    /// Any edge other than ResizeEdge.first is clamped by ClampResize; first rebuilds the default
    /// rect centered on the monitor of MCHandle, so Initialize should have set that handle.
    /// </summary>
    private void CalculateResizeRect(ResizeEdge edge, Rect rect, ref Rect result) {
        if (ResizeEdge.first != edge) {
            ClampResize(LayoutManager.CurrentStyle, rect, edge, ref result);
            return;
        }

        var should = AppEnvironment.IsMainProcess();
        var windowWorkRect = GetMonitorWorkArea(MCHandle);
        var size = LayoutManager.CurrentStyle.DefaultScreenArea;
        var pos = new Vector2(windowWorkRect.x + windowWorkRect.width / 2 - size.x / 2,
            windowWorkRect.y + windowWorkRect.height / 2 - size.y / 2);
        // Non-main processes get the cascaded default position and size, just like in the
        // constructor.
        if (!should) {
            PlaceByIndex(LayoutManager.CurrentStyle, AppEnvironment.GcIndex % 4, pos.x, pos.y,
                ref result);
            return;
        }

        result = new Rect(pos.x, pos.y, size.x, size.y);
    }

    /// <summary>  
    ///Necessity to operate different apis.
    /// </summary>
    /// <param name="hWnd"></param>
    /// <param name="nIndex"></param>
    /// <param name="dwNewLong"></param>
    /// <returns></returns>
    private IntPtr ReplaceWindowLong(HandleRef hWnd, int nIndex, IntPtr dwNewLong) {
        // IntPtr.Size is 8 in a 64-bit process, where SetWindowLongPtr is needed; a 32-bit process
        // uses the int version and widens its result.
        if (IntPtr.Size == 8) {
            return NativeWindows.SetWindowLongPtr(hWnd, nIndex, dwNewLong);
        }

        return new IntPtr(NativeWindows.SetWindowLong32(hWnd.Handle, nIndex,
            dwNewLong.ToInt32()));
    }

    /// <summary>
    /// The attribute lets AOT-built Unity players hand this method to native code as a callback; it
    /// has to be static, so it forwards through _instance.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(NativeWindows.WndProc))]
    private static IntPtr StaticWndProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam) {
        return _instance.HandleWindowMessage(hWnd, msg, wParam, lParam);
    }

    /// <summary>
    /// Cases that return directly skip the previous procedure; cases that break fall through to
    /// CallWindowProc at the end.
    /// </summary>
    private IntPtr HandleWindowMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam) {
        WindowMessage a = (WindowMessage) msg;
        switch (a) {
            case WindowMessage.NCHITTEST:
                // Default hit-testing runs first; only a plain client result is refined, so every
                // other result passes through unchanged.
                var ret = NativeWindows.DefWindowProc(hWnd, msg, wParam, lParam);
                var state = new DragRangeInfo() {
                    Length = Marshal.SizeOf(new DragRangeInfo())
                };
                NativeWindows.GetWindowPlacement(hMainWindow.Handle, ref state);
                // lParam packs screen coordinates, x in the low 16 bits and y in the high 16 bits,
                // read as signed so monitors left of or above the primary work.
                Vector2 mousePosition = new Vector2(BitConversionHelper.ReadLowInt16((int) lParam),
                    BitConversionHelper.ToHighInt16((int) lParam));
                if (ret == (IntPtr) HTCLIENT) {
                    NativeWindows.GetWindowRect(hMainWindow.Handle, out NativeRect rect);
                    // Corners are right triangles with 20-pixel legs. With Left=100 and Top=50,
                    // point (105,55) is inside (5+5≤20) and gives HTTOPLEFT, while (115,65) is
                    // outside (15+15>20) and goes on to the edge tests.
                    if (IsPointInTriangle(new Vector2(rect.Left, rect.Top),
                        new Vector2(rect.Left + 20, rect.Top),
                        new Vector2(rect.Left, rect.Top + 20),
                        new Vector2(mousePosition.x, mousePosition.y))) {
                        ret = (IntPtr) HTTOPLEFT;
                    }
                    else if (IsPointInTriangle(new Vector2(rect.Right, rect.Top),
                        new Vector2(rect.Right - 20, rect.Top),
                        new Vector2(rect.Right, rect.Top + 20),
                        new Vector2(mousePosition.x, mousePosition.y))) {
                        ret = (IntPtr) HTTOPRIGHT;
                    }
                    else if (IsPointInTriangle(new Vector2(rect.Left, rect.Bottom),
                        new Vector2(rect.Left + 20, rect.Bottom),
                        new Vector2(rect.Left, rect.Bottom - 20),
                        new Vector2(mousePosition.x, mousePosition.y))) {
                        ret = (IntPtr) HTBOTTOMLEFT;
                    }
                    else if (IsPointInTriangle(new Vector2(rect.Right, rect.Bottom),
                        new Vector2(rect.Right - 20, rect.Bottom),
                        new Vector2(rect.Right, rect.Bottom - 20),
                        new Vector2(mousePosition.x, mousePosition.y))) {
                        ret = (IntPtr) HTBOTTOMRIGHT;
                    }
                    else if (rect.Left <= mousePosition.x && mousePosition.x <= (rect.Left + 3)) {
                        ret = (IntPtr) HTLEFT;
                    }
                    else if ((rect.Right - 3) <= mousePosition.x && mousePosition.x <= rect.Right) {
                        ret = (IntPtr) HTRIGHT;
                    }
                    else if (rect.Top <= mousePosition.y && mousePosition.y <= (rect.Top + 3)) {
                        ret = (IntPtr) HTTOP;
                    }
                    else if ((rect.Bottom - 3) <= mousePosition.y && mousePosition.y <= rect.Bottom) {
                        ret = (IntPtr) HTBOTTOM;
                    }
                    else if (rect.Top <= mousePosition.y && mousePosition.y <= (rect.Top + 31f)) {
                        float widthPadding = GetTitleWidthPaddingFunc == null
                            ? rect.Width - 95
                            : rect.Width - GetTitleWidthPaddingFunc.Invoke();
                        if (rect.Left <= mousePosition.x && mousePosition.x <= (rect.Left + widthPadding)) {
                            ret = (IntPtr) HTCAPTION;
                        }
                    }
                }

                return ret;
            // When wParam is nonzero, returning WVR_VALIDRECTS without changing the proposed rect
            // makes the client area cover the whole window; otherwise the previous procedure
            // handles it.
            case WindowMessage.NCCALCSIZE:
                if (wParam != IntPtr.Zero) {
                    return new IntPtr(WVR_VALIDRECTS);
                }

                break;
            // Swallowing non-client double-clicks stops the caption strip from toggling maximize.
            case WindowMessage.NCLBUTTONDBLCLK:
                return IntPtr.Zero;
            // Returning zero keeps default processing from destroying the window; the close is
            // handed to listeners instead.
            case WindowMessage.CLOSE:
                if (OnClose == null) {
                    _exit?.Invoke();
                } else {
                    OnClose?.Invoke();
                }

                return IntPtr.Zero;
            // lParam points to the sender's data block, which is only valid during this message,
            // so the bytes are copied out first; empty data or a zero sender handle is ignored.
            case WindowMessage.COPYDATA:
                var cds = (DataMessage) Marshal.PtrToStructure(lParam, typeof(DataMessage));
                if (0 < cds.cbData && wParam != IntPtr.Zero) {
                    byte[] data = new byte[cds.cbData];
                    System.Runtime.InteropServices.Marshal.Copy(cds.lpData, data, 0, cds.cbData);
                    // Parses the copy through a PacketObject into a ContentPacket; packets that
                    // fail read() are dropped, and the message then still reaches the previous
                    // procedure.
                    var content = new ContentPacket(0, 0, 0, false, default(_e_packet_type), null);
                    var po = new PacketObject((_e_pk_event) 2, 0, 0, "");
                    po.SetBytes(data, cds.cbData);
                    if (content.read(po)) {
                        if (_onTransfer == null) {
                            // With no handler registered, only the packet with high byte 200 and
                            // low 101 does anything: it calls the exit action.
                            if ((byte) content.high == 200 && content.low == 101) {
                                _exit?.Invoke();
                            }
                        } else {
                            _onTransfer.Invoke(content.high, content.low, content.packet);
                        }
                    }
                }

                break;
            case WindowMessage.DESTROY:
                // Posts a quit message with exit code 16 and does not let the previous procedure
                // see the destroy.
                NativeWindows.PostQuitMessage(16);
                return IntPtr.Zero;
            // Overwrites the system's limits with values from the current style, writes the struct
            // back in place, then lets DefWindowProc finish.
            case WindowMessage.GETMINMAXINFO:
                WindowMinMaxInfo mminfo = (WindowMinMaxInfo) Marshal.PtrToStructure(lParam,
                    typeof(WindowMinMaxInfo));
                var workrect = GetMonitorWorkArea(hMainWindow.Handle);
                // Centers the maximized window horizontally: work width 1920 and MaxArea width
                // 1600 give x = 160; y is pinned to 0.
                mminfo.ptMaxPosition.x =
                    Convert.ToInt32(workrect.width / 2f - LayoutManager.CurrentStyle.MaxArea.width / 2); // max x  
                mminfo.ptMaxPosition.y = 0; // max y  
                mminfo.ptMaxSize.x =
                    Convert
                        .ToInt32(LayoutManager.CurrentStyle
                            .MaxArea.width);
                mminfo.ptMaxSize.y = Convert.ToInt32(LayoutManager.CurrentStyle.MaxArea.height);
                // Minimum track size adds the style margins to MinSize, so MinSize bounds the
                // inner content rather than the outer window.
                mminfo.ptMinTrackSize.x =
                    Convert.ToInt32(
                        LayoutManager.CurrentStyle.MinSize.x + LayoutManager.CurrentStyle.Margin.horizontal); // min width  
                mminfo.ptMinTrackSize.y = Convert.ToInt32(
                    LayoutManager.CurrentStyle.MinSize.y + LayoutManager.CurrentStyle.Margin.vertical); // min height  
                mminfo.ptMaxTrackSize.x = Convert.ToInt32(LayoutManager.CurrentStyle.MaxArea.width); // max width  
                mminfo.ptMaxTrackSize.y = Convert.ToInt32(LayoutManager.CurrentStyle.MaxArea.height); // max height  
                Marshal.StructureToPtr(mminfo, lParam, true);
                return NativeWindows.DefWindowProc(hWnd, msg, wParam, lParam);
            // Clears the edge so a plain move does not reuse an edge left over from an earlier
            // resize.
            case WindowMessage.ENTERSIZEMOVE:
                _size_window_side = ResizeEdge.None;
                break;
            // wParam names the dragged edge and lParam points to the proposed rect; writing the
            // clamped rect back into lParam makes Windows use it live while dragging.
            case WindowMessage.SIZING:
                //窗口大小发生变化
                var point = wParam.ToInt32();
                if (point != SizingMoveEdge) {
                    // The window may have been dragged onto another monitor, so the max area is
                    // refreshed before clamping.
                    LayoutManager.CurrentStyle.UpdateMaxArea(GetMonitorWorkArea(hMainWindow.Handle));
                    _size_window_side = (ResizeEdge) point;
                    var sizingRect =
                        (NativeRect) Marshal.PtrToStructure(lParam,
                            typeof(NativeRect));
                    var clampRect = new Rect(sizingRect.Left, sizingRect.Top, sizingRect.Width, sizingRect.Height);
                    var finalRect = Rect.zero;
                    CalculateResizeRect(_size_window_side, clampRect, ref finalRect);
                    // NativeRect takes left, top, right and bottom, so xMax and yMax are passed,
                    // each truncated to int.
                    sizingRect = new NativeRect((int) finalRect.x, (int) finalRect.y, (int) finalRect.xMax,
                        (int) finalRect.yMax);
                    Marshal.StructureToPtr(sizingRect, lParam, true);
                }

                break;
            case WindowMessage.NCACTIVATE:
                // wParam is nonzero when the frame becomes active; listeners are told, and the
                // previous procedure still handles the message.
                SetActivated(wParam.ToInt32() != 0);
                break;
            // Re-clamps the final rect once when a resize ends and applies it, then clears the
            // edge so later WM_SIZE handling clamps with None.
            case WindowMessage.EXITSIZEMOVE:
                LayoutManager.CurrentStyle.UpdateMaxArea(GetMonitorWorkArea(hMainWindow.Handle));
                if (_size_window_side != ResizeEdge.None) {
                    TryGetWindowRect(out var windowRect);
                    Rect resizedRect = new Rect();
                    CalculateResizeRect(_size_window_side, windowRect, ref resizedRect);
                    SetWindowRect(resizedRect);
                }

                _size_window_side = ResizeEdge.None;
                break;
            // Moves are consumed here and never reach the previous procedure.
            case WindowMessage.MOVE:
                return IntPtr.Zero;
            // The max area is refreshed on every size change; maximized windows take MaxArea as
            // their layout area.
            case WindowMessage.SIZE:
                //窗口大小发生变化
                var sp = wParam.ToInt32();
                var workArea = GetMonitorWorkArea(hMainWindow.Handle);
                LayoutManager.CurrentStyle.UpdateMaxArea(workArea);
                switch (sp) {
                    case SIZE_MAXSHOW:
                    case SIZE_MAXHIDE:
                        break;
                    case SIZE_MAXIMIZED:
                        LayoutManager.SetArea(LayoutManager.CurrentStyle.MaxArea);
                        break;
                    case SIZE_RESTORED:
                        TryGetWindowRect(out var currentRect);
                        if (AppEnvironment.IsMainProcess()) {
                            // Detects a window whose right edge is flush with the work area's
                            // right edge.
                            var alignRight = currentRect.x + currentRect.width == workArea.x + workArea.width;
                            var alignBottom = false;
                            // For a window flush with the left or right edge, the inner rect's
                            // aspect is compared with ResolutionRatio. At 16:9, inner 1600x900
                            // gives 100 on both sides and right-alignment is dropped; inner
                            // 1600x800 gives 100 against about 88.9, so bottom flushness is
                            // checked as well.
                            if (currentRect.x == workArea.x | alignRight) {
                                //检查区域合法性, 有些子窗口可能有最大最小尺寸限制，所以需要在这里做限制
                                var innerRect = LayoutManager.CurrentStyle.InsetByMargin(currentRect);
                                if (innerRect.width / LayoutManager.CurrentStyle.ResolutionRatio.x !=
                                    innerRect.height / LayoutManager.CurrentStyle.ResolutionRatio.y) {
                                    alignBottom = currentRect.y + currentRect.height ==
                                                 workArea.y + workArea.height;
                                }
                                else {
                                    alignRight = false;
                                }
                            }

                            var clampedRect = new Rect();
                            // Clamps with the current edge, which is usually None after
                            // EXITSIZEMOVE, so ClampResize takes its default branch.
                            CalculateResizeRect(_size_window_side, currentRect, ref clampedRect);
                            // Keeps the flush edge pinned after clamping: work width 1920 at x 0
                            // with clamped width 1300 puts x at 620.
                            if (alignRight || alignBottom) {
                                if (alignRight) {
                                    clampedRect.x = workArea.x + workArea.width - clampedRect.width;
                                }

                                if (alignBottom) {
                                    clampedRect.y = workArea.y + workArea.height - clampedRect.height;
                                }

                                SetWindowRect(clampedRect);
                            } else {
                                // Moves only when clamping changed the size; otherwise the rect is
                                // just recorded, which avoids a redundant MoveWindow.
                                if (currentRect.width != clampedRect.width ||
                                    currentRect.height != clampedRect.height) {
                                    SetWindowRect(clampedRect);
                                } else {
                                    LayoutManager.SetArea(currentRect);
                                }
                            }
                        }
                        else {
                            // Non-main processes accept whatever size they were restored to.
                            LayoutManager.SetArea(currentRect);
                        }

                        break;
                    default:
                        break;
                }

                break;
            case WindowMessage.SETTEXT:
                // Title text is handled by the default procedure rather than the previous one.
                return NativeWindows.DefWindowProc(hWnd, msg, wParam, lParam);
        }

        return NativeWindows.CallWindowProc(oldWndProcPtr, hWnd, msg, wParam, lParam);
    }

    public void Hide() {
        NativeWindows.ShowWindow(hMainWindow.Handle, SW_HIDE);
    }

    /// <summary>
    /// Uses the nearest monitor's full rect minus the taskbar, not its rcWork. If monitor info
    /// fails it falls back to the system work area, and if that fails too it returns an empty rect,
    /// leaving callers with zero sizes.
    /// </summary>
    private Rect GetMonitorWorkArea(IntPtr hWnd) {
        var monitor =
            NativeWindows.MonitorFromWindow(hWnd, MONITOR_DEFAULTTONEAREST);

        var mi = new MonitorBounds();
        mi.cbSize = Marshal.SizeOf(mi);
        if (!NativeWindows.GetMonitorInfo(monitor, mi)) {
            var workRect = new NativeRect();
            if (!NativeWindows.SystemParametersInfo(SPI_GETWORKAREA, 0, out workRect, 0)) {
                return new Rect();
            }

            return new Rect(workRect.X, workRect.Y, workRect.Width, workRect.Height);
        }

        ExcludeTaskbar(ref mi.rcMonitor);
        return new Rect(mi.rcMonitor.Left, mi.rcMonitor.Top, mi.rcMonitor.Width, mi.rcMonitor.Height);
    }

    /// <summary>
    /// Finds the taskbar by its window class and shrinks the given rect on whichever edge
    /// SHAppBarMessage reports, by the taskbar's thickness; a 40-pixel bottom taskbar turns bottom
    /// 1080 into 1040. Without a taskbar window the rect is left as is.
    /// </summary>
    private void ExcludeTaskbar(ref NativeRect rect) {
        var tk = NativeWindows.FindWindow("Shell_TrayWnd", "");
        if (tk == IntPtr.Zero) {
            return;
        }

        var taskBarSize = new GridPoint();
        var data = new AppBarInfo();
        NativeWindows.GetWindowRect(tk, out NativeRect taskBarRect);
        taskBarSize.x = taskBarRect.Right - taskBarRect.Left;
        taskBarSize.y = taskBarRect.Bottom - taskBarRect.Top;
        data.cbSize = Marshal.SizeOf(data);
        NativeWindows.SHAppBarMessage(ABM_GETTASKBARPOS, ref data);
        switch ((AppBarEdge) data.uEdge) {
            case AppBarEdge.ABE_TOP:
                rect.Top += taskBarSize.y;
                break;
            case AppBarEdge.ABE_BOTTOM:
                rect.Bottom -= taskBarSize.y;
                break;
            case AppBarEdge.ABE_LEFT:
                rect.Left += taskBarSize.x;
                break;
            case AppBarEdge.ABE_RIGHT:
                rect.Right -= taskBarSize.x;
                break;
            default:
            break;
        }
    }

    /// <summary>
    /// Resolves the process's window first; a zero handle makes the overload return false.
    /// </summary>
    public bool ActivateWindow(int processId) {
        return ActivateWindow(ItemFactory.GetNativeHandle(processId));
    }

    /// <summary>
    /// Rect values are truncated to int for MoveWindow. The main process moves and records only
    /// when the rect differs from LayoutManager.Area; other processes move only on a difference but
    /// always record the rect.
    /// </summary>
    public void SetWindowRect(Rect rect, bool repaint = true) {
        if (AppEnvironment.IsMainProcess()) {
            if (!LayoutManager.Area.Equals(rect)) {
                NativeWindows.MoveWindow(hMainWindow.Handle, (int) rect.x, (int) rect.y,
                    (int) rect.width,
                    (int) rect.height, repaint);
                LayoutManager.SetArea(rect);
            }
        }
        else {
            if (!LayoutManager.Area.Equals(rect)) {
                NativeWindows.MoveWindow(hMainWindow.Handle, (int) rect.x, (int) rect.y,
                    (int) rect.width,
                    (int) rect.height, repaint);
            }

            LayoutManager.SetArea(rect);
        }
    }

    /// <summary>
    /// Returns false with Rect.zero when there is no handle or GetWindowRect fails; on success the
    /// rect is in screen coordinates.
    /// </summary>
    public bool TryGetWindowRect(out Rect rect) {
        if (hMainWindow.Handle == IntPtr.Zero) {
            rect = Rect.zero;
            return false;
        }

        if (NativeWindows.GetWindowRect(hMainWindow.Handle, out NativeRect windowRect)) {
            rect = new Rect(windowRect.X, windowRect.Y, windowRect.Width, windowRect.Height);
            return true;
        }

        rect = Rect.zero;

        return false;
    }

    /// <summary>
    ///    刷新 MC中窗口，在MC中进行切换必须调用此方法
    /// </summary>
    /// <param name="hWnd"></param>
    /// <returns></returns>
    public bool ActivateWindow(IntPtr hWnd) {
        // Only a zero handle is rejected; the method returns true on every other path, whatever
        // the native calls report.
        if (hWnd.ToInt32() == 0) {
            return false;
        }

        // A minimized window is restored; otherwise the topmost/not-topmost pair raises it without
        // changing its size or position.
        if (NativeWindows.IsIconic(hWnd)) {
            NativeWindows.ShowWindow(hWnd, SW_RESTORE);
        }
        else {
            NativeWindows.SetWindowPos(hWnd, new IntPtr(HWND_TOPMOST), 0, 0,
                0, 0,
                SWP_NOMOVE | SWP_NOSIZE);
            NativeWindows.SetWindowPos(hWnd, new IntPtr(HWND_NOTOPMOST), 0,
                0, 0, 0,
                SWP_NOMOVE | SWP_NOSIZE);
        }

        // A zero insert-after handle puts the window at the top. When SetForegroundWindow
        // succeeded, the final SetWindowPos adds SWP_NOACTIVATE so the window is not activated
        // twice.
        var z = NativeWindows.SetForegroundWindow(hWnd);
        NativeWindows.SetWindowPos(hWnd, new IntPtr(0), 0, 0, 0, 0,
            SWP_SHOWWINDOW |
            SWP_NOMOVE | SWP_NOSIZE |
            (z ? SWP_NOACTIVATE : 0));
        NativeWindows.SetFocus(hWnd);

        return true;
    }

    public void HideWindow() {
        NativeWindows.ShowWindow(hMainWindow.Handle, SW_HIDE);
    }

    /// <summary>
    /// The placement struct's length field must be set before GetWindowPlacement; true only when
    /// the show command is Minimized.
    /// </summary>
    public bool IsMinimized() {
        var state = new DragRangeInfo() {
            Length = Marshal.SizeOf(new DragRangeInfo())
        };
        NativeWindows.GetWindowPlacement(hMainWindow.Handle, ref state);
        return state.Command == WindowState.Minimized;
    }

    /// <summary>
    /// Reads the same placement show command as IsMaximized and returns true only for
    /// WindowState.Maximized.
    /// </summary>
    public bool IsMaximizedByCommand() {
        var state = new DragRangeInfo() {
            Length = Marshal.SizeOf(new DragRangeInfo())
        };
        NativeWindows.GetWindowPlacement(hMainWindow.Handle, ref state);
        return state.Command == WindowState.Maximized;
    }

    /// <summary>
    /// True only when the placement's show command is Maximized.
    /// </summary>
    public bool IsMaximized() {
        var state = new DragRangeInfo() {
            Length = Marshal.SizeOf(new DragRangeInfo())
        };
        NativeWindows.GetWindowPlacement(hMainWindow.Handle, ref state);
        return state.Command == WindowState.Maximized;
    }

    /// <summary>
    /// false sends SC_RESTORE, which restores from either maximized or minimized.
    /// </summary>
    public void SetMaximized(bool maximized) {
        NativeWindows.SendMessage(hMainWindow.Handle, WM_SYSCOMMAND, maximized ?
            (IntPtr) SC_MAXIMIZE
        :
            (IntPtr) SC_RESTORE
            , 0);
    }

    /// <summary>
    /// Each call adds another listener to both events and replaces the packet handler and padding
    /// function.
    /// </summary>
    public void Initialize(ArgumentPayload args, PacketHandler onTransfer, UnityAction onClose,
        UnityAction<bool> onActiveChanged, Func<float> getTitleWidthPadding) {
        _onTransfer = onTransfer;
        OnClose.AddListener(onClose);
        OnActiveChanged.AddListener(onActiveChanged);
        GetTitleWidthPaddingFunc = getTitleWidthPadding;
        // A GameProcessLaunchInfo names a separate process whose window becomes MCHandle; any
        // other argument makes this process's own window MCHandle.
        if (args is GameProcessLaunchInfo) {
            var exe = (GameProcessLaunchInfo)args;
            _mcProcessId = exe.MCProcID;
            MCHandle = ItemFactory.GetNativeHandle(_mcProcessId);
        }
        else {
            //整合包模式
            _mcProcessId = ContextProvider.GetCurrentProcessId();
            MCHandle = hMainWindow.Handle;
        }
    }

    public void HideMainWindow() {
        NativeWindows.ShowWindow(hMainWindow.Handle, SW_HIDE);
    }

    #region Move Mcpe Window

    /// <summary>
    /// Computes an inner content rect through style.FitRectFromZero and then adds the margins back.
    /// For single edges, the dimension not being dragged is forced to MaxArea, so only the dragged
    /// one limits the fit, and the edge opposite the drag stays anchored.
    /// </summary>
    private void ClampResize(ScreenAdapter style, Rect rect,
        ResizeEdge edge, ref Rect result) {
        var inner = Rect.zero;
        switch (edge) {
            case ResizeEdge.Right:
                var pos = rect;
                pos.height =
                    style.MaxArea.height; //指定鼠标在右侧改变时最大区域高度和当前显示区域相同,这样高度就无法再变了
                inner = style.InsetByMargin(pos);
                result = new Rect(inner.x, inner.y, 0, 0);
                style.FitRectFromZero(inner, ref result);
                break;
            // The result's right edge is pinned at inner.xMax, so dragging the left edge leaves
            // the right edge still.
            case ResizeEdge.Left:
                pos = rect;
                pos.height =
                    style.MaxArea.height; //指定鼠标在左侧改变时最大区域高度和当前显示区域相同,这样高度就无法再变了
                inner = style.InsetByMargin(pos);
                result =
                    new Rect(0, inner.y, 0, 0);
                style.FitRectFromZero(inner, ref result);
                result.x = inner.xMax - result.width;
                break;
            // The result's bottom is pinned at inner.yMax, so dragging the top leaves the bottom
            // still.
            case ResizeEdge.Top:
                pos = rect;
                pos.width =
                    style.MaxArea.width; //指定鼠标在顶部改变时最大区域宽度和当前显示区域相同,这样宽度就无法再变了
                inner = style.InsetByMargin(pos);
                result = new Rect(inner.x, 0, 0, 0);
                style.FitRectFromZero(inner, ref result);
                result.y = inner.yMax - result.height;
                break;
            case ResizeEdge.Bottom:
                pos = rect;
                pos.width =
                    style.MaxArea.width; //指定鼠标在底部改变时最大区域宽度和当前显示区域相同,这样宽度就无法再变了
                inner = style.InsetByMargin(pos);
                result = new Rect(inner.x, inner.y, 0, 0);
                style.FitRectFromZero(inner, ref result);
                break;
            // Corner drags fit twice, once limited by width and once by height. The width-driven
            // fit wins only if it is at least as large in both dimensions; otherwise the
            // height-driven one is used. The corner opposite the drag stays anchored.
            case ResizeEdge.TopLeft:
                //检查左边
                Rect criteria = new Rect(0, rect.y, style.MaxArea.width,
                    rect.height);
                inner = style.InsetByMargin(criteria);
                Rect left = Rect.zero;
                style.FitRectFromZero(inner, ref left);
                //检查上面
                criteria = new Rect(rect.x, 0, rect.width, style.MaxArea.height);
                inner = style.InsetByMargin(criteria);
                Rect top = Rect.zero;
                style.FitRectFromZero(inner, ref top);
                inner = style.InsetByMargin(rect);
                //都大于才能增，否则只能选择大的那个增加下
                if (left.width >= top.width && left.height >= top.height) {
                    result = new Rect(inner.xMax - left.width, inner.yMax - left.height,
                        left.width,
                        left.height);
                }
                else {
                    result = new Rect(inner.xMax - top.width, inner.yMax - top.height,
                        top.width, top.height);
                }

                break;
            // Anchors inner.x and inner.yMax, the bottom-left corner, opposite the dragged
            // top-right.
            case ResizeEdge.TopRight:
                Rect criteria2 = new Rect(rect.x, rect.y, style.MaxArea.width,
                    rect.height);
                inner = style.InsetByMargin(criteria2);
                Rect left2 = Rect.zero;
                style.FitRectFromZero(inner, ref left2);
                //检查上面
                criteria2 = new Rect(rect.x, 0, rect.width, style.MaxArea.height);
                inner = style.InsetByMargin(criteria2);
                Rect top2 = Rect.zero;
                style.FitRectFromZero(inner, ref top2);
                inner = style.InsetByMargin(rect);
                //都大于才能增，否则只能选择大的那个增加下
                if (left2.width >= top2.width && left2.height >= top2.height) {
                    result = new Rect(inner.x, inner.yMax - left2.height, left2.width,
                        left2.height);
                }
                else {
                    result = new Rect(inner.x, inner.yMax - top2.height, top2.width,
                        top2.height);
                }

                break;
            // Anchors inner.xMax and inner.y, the top-right corner, opposite the dragged
            // bottom-left.
            case ResizeEdge.BottomLeft:
                Rect criteria3 = new Rect(0, rect.y, style.MaxArea.width,
                    rect.height);
                inner = style.InsetByMargin(criteria3);
                Rect left3 = Rect.zero;
                style.FitRectFromZero(inner, ref left3);
                //检查下面
                criteria3 = new Rect(rect.x, rect.y, rect.width,
                    style.MaxArea.height);
                inner = style.InsetByMargin(criteria3);
                Rect bottom = Rect.zero;
                style.FitRectFromZero(inner, ref bottom);
                inner = style.InsetByMargin(rect);
                //都大于才能增，否则只能选择大的那个增加下
                if (left3.width >= bottom.width && left3.height >= bottom.height) {
                    result = new Rect(inner.xMax - left3.width, inner.y, left3.width,
                        left3.height);
                }
                else {
                    result = new Rect(inner.xMax - bottom.width, inner.y, bottom.width,
                        bottom.height);
                }

                break;
            // Anchors the top-left corner, so only width and height change.
            case ResizeEdge.BottomRight:
                Rect criteria4 = new Rect(rect.x, rect.y, style.MaxArea.width,
                    rect.height);
                inner = style.InsetByMargin(criteria4);
                Rect left4 = Rect.zero;
                style.FitRectFromZero(inner, ref left4);
                //检查下面
                criteria4 = new Rect(rect.x, rect.y, rect.width,
                    style.MaxArea.height);
                inner = style.InsetByMargin(criteria4);
                Rect bottom2 = Rect.zero;
                style.FitRectFromZero(inner, ref bottom2);
                inner = style.InsetByMargin(rect);
                //都大于才能增，否则只能选择大的那个增加下
                if (left4.width >= bottom2.width && left4.height >= bottom2.height) {
                    result = new Rect(inner.x, inner.y, left4.width, left4.height);
                }
                else {
                    result = new Rect(inner.x, inner.y, bottom2.width, bottom2.height);
                }

                break;
            // Used for None and any other edge. Styles other than WinMain first shrink the rect to
            // half the work area before fitting.
            default:
                if (style.Type != PlatformType.WinMain) {
                    var workArea = GetMonitorWorkArea(hMainWindow.Handle);
                    rect.width = workArea.width / 2;
                    rect.height = workArea.height / 2;
                }

                inner = style.InsetByMargin(rect);
                result = new Rect(inner.x, inner.y, 0, 0);
                style.FitRectFromZero(inner, ref result);
                break;
        }

        // Adds the margins back: margins 8, 8, 30 and 8 (left, right, top, bottom) move x by -8
        // and y by -30 and grow width by 16 and height by 38.
        result.x -= style.Margin.left;
        result.width = result.width + style.Margin.horizontal;
        result.y -= style.Margin.top;
        result.height = result.height + style.Margin.vertical;
    }

    #endregion

    /// <summary>
    /// Zero until Initialize sets it; CalculateResizeRect centers on this window's monitor.
    /// </summary>
    public nint MCHandle { get; private set; }

    /// <summary>
    /// The text is copied to unmanaged UTF-16 memory and freed right after, which works because
    /// SendMessage returns only after the window has handled it.
    /// </summary>
    public void SetTitle(string text) {
        var p = Marshal.StringToHGlobalUni(text);
        NativeWindows.SendMessage(hMainWindow.Handle, WM_SETTEXT, IntPtr.Zero, p);
        Marshal.FreeHGlobal(p);
    }

    /// <summary>
    /// Sessions without a handle are skipped, but the index still counts them, so gaps stay in the
    /// cascade. Each window is set back to normal placement, cascaded from the work-area origin
    /// with its own style's default size (index 3 gives +93,+129), and then raised.
    /// </summary>
    public void LayoutChildrenRow(TableSession[] sessions) {
        var finalRect = new Rect();
        var clampRect = GetMonitorWorkArea(hMainWindow.Handle);
        for (int i = 0, len = sessions.Length; i < len; i++) {
            var process = sessions[i];
            if (IntPtr.Zero == process.Handle) {
                continue;
            }

            var state = new DragRangeInfo() {
                Length = Marshal.SizeOf(new DragRangeInfo())
            };
            NativeWindows.GetWindowPlacement(process.Handle, ref state);
            if (state.Command != WindowState.Normal) {
                state.Command = WindowState.Normal;
                NativeWindows.SetWindowPlacement(process.Handle, ref state);
            }

            PlaceByIndex(LayoutManager.Styles[process.DetailedProcessType], i, clampRect.x,
                clampRect.y, ref finalRect);
            NativeWindows.SetWindowPos(process.Handle,
                new IntPtr(HWND_TOPMOST), Convert.ToInt32(finalRect.x),
                Convert.ToInt32(finalRect.y),
                Convert.ToInt32(finalRect.width), Convert.ToInt32(finalRect.height),
                SWP_NOACTIVATE);
            NativeWindows.SetWindowPos(process.Handle,
                new IntPtr(HWND_NOTOPMOST), 0, 0, 0, 0,
                SWP_NOSIZE |
                SWP_NOMOVE);
        }
    }

    /// <summary>
    /// The first pass clamps each session's default size and records the tallest height. The second
    /// pass restores each window and places it in a quadrant by index, with rows spaced by that
    /// height.
    /// </summary>
    public void LayoutChildrenStacked(TableSession[] sessions) {
        var count = sessions.Length;
        var heightMax = 0f;
        var finalRects = new Rect[count];
        var workRects = new Rect[count];
        for (int i = 0; i < count; i++) {
            finalRects[i] = new Rect();
            workRects[i] = new Rect();
            var process = sessions[i];
            if (IntPtr.Zero == process.Handle) {
                continue;
            }

            workRects[i] = GetMonitorWorkArea(hMainWindow.Handle);
            ClampResize(LayoutManager.Styles[process.DetailedProcessType], workRects[i],
                ResizeEdge.None, ref finalRects[i]);
            heightMax = Mathf.Max(heightMax, finalRects[i].height);
        }

        for (int i = 0; i < count; i++) {
            var process = sessions[i];
            if (IntPtr.Zero == process.Handle) {
                continue;
            }

            var state = new DragRangeInfo() {
                Length = Marshal.SizeOf(new DragRangeInfo())
            };
            NativeWindows.GetWindowPlacement(process.Handle, ref state);
            if (state.Command != WindowState.Normal) {
                state.Command = WindowState.Normal;
                NativeWindows.SetWindowPlacement(process.Handle, ref state);
            }


            // Indexes above 3 match no quadrant, so those windows keep the position ClampResize
            // produced.
            PlaceInQuadrant(i, ref workRects[i], ref finalRects[i],
                Mathf.Max(finalRects[i].height, heightMax));
            NativeWindows.SetWindowPos(process.Handle,
                new IntPtr(HWND_TOPMOST),
                Convert.ToInt32(finalRects[i].x),
                Convert.ToInt32(finalRects[i].y),
                Convert.ToInt32(finalRects[i].width),
                Convert.ToInt32(finalRects[i].height),
                SWP_NOACTIVATE);
            NativeWindows.SetWindowPos(process.Handle,
                new IntPtr(HWND_NOTOPMOST), 0, 0, 0, 0,
                SWP_NOSIZE | SWP_NOMOVE);
        }
    }

    /// <summary>
    /// 位置计算
    /// </summary>
    /// <param name="winPosIdx">0到3，表示不同一个窗口在不同设计布局上的显示位置</param>
    /// <param name="windowWorkRect">窗口的工作区（去掉了任务栏）</param>
    /// <param name="rect"></param>
    /// <param name="heightMax">最大的高度，有些窗口本体高度和按钮栏高度不同，例如充值界面高度就比按钮栏大，所以需要统一高度</param>
    private void PlaceInQuadrant(int winPosIdx, ref Rect windowWorkRect,
        ref Rect rect, float heightMax) {
        bool height2 = windowWorkRect.height >= heightMax * 2;
        switch (winPosIdx) {
            case 0:
                rect.x = windowWorkRect.x + windowWorkRect.width / 2 - rect.width;
                rect.y = windowWorkRect.y;
                break;
            case 1:
                rect.x = windowWorkRect.x + windowWorkRect.width / 2;
                rect.y = windowWorkRect.y;
                break;
            case 2:
                rect.x = windowWorkRect.x + windowWorkRect.width / 2 - rect.width;
                rect.y = height2 ? windowWorkRect.y + heightMax : windowWorkRect.yMax -
                    heightMax;
                break;
            case 3:
                rect.x = windowWorkRect.x + windowWorkRect.width / 2;
                rect.y = height2 ? windowWorkRect.y + heightMax : windowWorkRect.yMax -
                    heightMax;
                break;
        }
    }

    /// <summary>
    /// Re-sends the stored state to listeners, for example ones added after the last WM_NCACTIVATE.
    /// </summary>
    public void NotifyActivated() {
        SetActivated(_activated);
    }

    public void Show() {
        NativeWindows.ShowWindow(hMainWindow.Handle, SW_SHOWNORMAL);
    }

    public void ReapplyActivated() {
        SetActivated(_activated);
    }

    /// <summary>
    /// Stores the state first so NotifyActivated and ReapplyActivated can repeat it later.
    /// </summary>
    private void SetActivated(bool activated) {
        _activated = activated;
        OnActiveChanged?.Invoke(activated);
    }

    /// <summary>
    /// A negative id, meaning Initialize has not run, counts as alive. Otherwise the process is
    /// alive if it has a window handle, and any exception counts as dead.
    /// </summary>
    public bool IsMcProcessAlive() {
        try {
            if (_mcProcessId < 0) {
                return true;
            }

            var h = ItemFactory.GetNativeHandle(_mcProcessId);
            return h.ToInt32() != 0;
        }
        catch {
            return false;
        }
    }

    /// <summary>
    /// Uses barycentric coordinates: the point is inside when all three weights are non-negative,
    /// with edges included. A degenerate triangle divides by zero and the test yields false.
    /// </summary>
    private bool IsPointInTriangle(Vector2 a,
        Vector2 b, Vector2 c, Vector2 point) {
        // 三角形abc 三个点
        // point(x,y)一个要判断是否在三角形区域内的点

        float bmi = ((b.y - c.y) * (point.x - c.x) +
                     (c.x - b.x) * (point.y - c.y)) /
                    ((b.y - c.y) * (a.x - c.x) +
                     (c.x - b.x) * (a.y - c.y));

        float bmj = ((c.y - a.y) * (point.x - c.x) +
                     (a.x - c.x) * (point.y - c.y)) /
                    ((b.y - c.y) * (a.x - c.x) +
                     (c.x - b.x) * (a.y - c.y));

        float bmk = 1 - bmi - bmj;

        return (0 <= bmi && 0 <= bmj && 0 <= bmk) ? true : false;
    }

    /// <summary>  
    ///需要修改宽高度时，使用该方法
    /// </summary>
    public void PlaceByIndex(ScreenAdapter style, int index, float x,
        float y, ref Rect rect) {
        rect.x = x + 31f * index;
        rect.y = y + 43 * index;

        var size = style.DefaultScreenArea;
        rect.width = size.x;
        rect.height = size.y;
    }

    /// <summary>
    /// Does the same as SetTitle: a temporary unmanaged UTF-16 copy, freed after the synchronous
    /// send.
    /// </summary>
    public void SetText(string text) {
        var p = Marshal.StringToHGlobalUni(text);
        NativeWindows.SendMessage(hMainWindow.Handle, WM_SETTEXT, IntPtr.Zero, p);
        Marshal.FreeHGlobal(p);
    }

    #region IDispoable

    /// <summary>
    /// Clears the activation listeners, just like RemoveActiveChangedListeners.
    /// </summary>
    public void Dispose() {
        OnActiveChanged.RemoveAllListeners();
    }

    #endregion
}
