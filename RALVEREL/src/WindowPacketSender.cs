/*
 * Sends encoded packets to other windows through WM_COPYDATA. Target window handles are kept in a
 * dictionary by a long key, and the sender's own handle must be set with SetSelfHandle before any
 * send succeeds. Encoder-based overloads first write the payload into a PacketObject with
 * WritePacketBytes and then reach the handle-based SendPacket. That method wraps the payload in a
 * ContentPacket, checks that the bytes read back, and copies them into unmanaged memory for the
 * message.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IntPtr = System.IntPtr;

using tortenia;

public class WindowPacketSender
{
    private const uint WM_COPYDATA = 0x004A;

    /// <summary>
    /// An unregistered key yields IntPtr.Zero from GetTargetsHwnd, which makes the handle-based
    /// send return false.
    /// </summary>
    private readonly Dictionary<long, IntPtr> _sTargetWndHwndList = new Dictionary<long, IntPtr>();

    private IntPtr _handleSelf = IntPtr.Zero;

    private IntPtr GetTargetsHwnd(long key)
    {
        if (!_sTargetWndHwndList.TryGetValue(key, out IntPtr wnd))
            return IntPtr.Zero;

        return wnd;
    }

    public void RemoveTargetWindow(long key)
    {
        // Same effect as UnregisterTarget; a key that is not present is ignored.
        _sTargetWndHwndList.Remove(key);
    }

    public bool SendPacket(long key, PacketObject pk, ushort high, ushort low, ushort request_uid = 0, bool add_delay = false, _e_packet_type pk_type = _e_packet_type.None)
    {
        if (IntPtr.Zero == _handleSelf)
            return false;

        return SendPacket(GetTargetsHwnd(key), pk, high, low, request_uid, add_delay, pk_type);
	}

    public bool HasTargetWindow(long key)
    {
        return _sTargetWndHwndList.ContainsKey(key);
    }

    public void UnregisterTarget(long key)
    {
        _sTargetWndHwndList.Remove(key);
    }

    private static bool WritePacketBytes(ref PacketObject _pk, pk_encoder _enc, bool _is_l_as)
    {
        // Relay writing needs a nonzero _gc_key, so relay mode with key 0 fails before any
        // encoding.
        if (_is_l_as == true && _pk._gc_key == 0)
            return false;

		System.Collections.ArrayList list = new System.Collections.ArrayList();
		if ((_is_l_as ? _enc.relay_write(_pk._gc_key, list) : _enc.write(list)) == false)
		{
			return false;
		}

		// The ArrayList holds boxed bytes; ToArray(typeof(byte)) turns them into the byte array
		// stored in the packet.
		_pk.SetBytes((byte[])list.ToArray(typeof(byte)), list.Count);

		return true;
	}

	/// <summary>
	/// Here the key is only stored in the packet. The target is _wnd rather than a dictionary
	/// lookup, but the final send still requires the self handle.
	/// </summary>
	public bool SendPacket(long key, IntPtr _wnd, pk_encoder enc, bool _is_l_as = false)
    {
		PacketObject pk = new PacketObject(_e_pk_event.send_packet, key, 0, string.Empty);
		if (WritePacketBytes(ref pk, enc, _is_l_as) == false)
			return false;
		
        return SendPacket(_wnd, pk, enc.high, enc.low, enc.request_uid, enc.add_delay, enc._pk_type);
    }

	public bool SendPacket(long key, pk_encoder enc, bool _is_l_as = false)
    {
		PacketObject pk = new PacketObject(_e_pk_event.send_packet, key, 0, string.Empty);
		if (WritePacketBytes(ref pk, enc, _is_l_as) == false)
			return false;

		return SendPacket(key, pk, enc.high, enc.low, enc.request_uid, enc.add_delay, enc._pk_type);
    }

    public bool SendPacketToTarget(long key, PacketObject pk, ushort high, ushort low, ushort request_uid = 0, bool add_delay = false, _e_packet_type pk_type = _e_packet_type.None)
    {
        if (IntPtr.Zero == _handleSelf)
            return false;

        return SendPacket(GetTargetsHwnd(key), pk, high, low, request_uid, add_delay, pk_type);
	}

    public void SetSelfHandle(IntPtr hWnd)
    {
        _handleSelf = hWnd;
    }

    public void RegisterTargetWindow(long key, IntPtr hWnd)
    {
        _sTargetWndHwndList.AddOrUpdate(key, hWnd);
    }

    public bool SendPacket(IntPtr _hWnd, PacketObject pk, ushort _high, ushort _low, ushort _request_uid = 0, bool _add_delay = false, _e_packet_type _pk_type = _e_packet_type.None)
    {
        if (IntPtr.Zero == _handleSelf || IntPtr.Zero == _hWnd)
            return false;

        System.Collections.ArrayList list = new System.Collections.ArrayList();

        if (new ContentPacket(_high, _low, _request_uid, _add_delay, _pk_type, pk).write(list) == false)
            return false;

        byte[] buf = (byte[])list.ToArray(typeof(byte));
        PacketObject dec_pk = new PacketObject(_e_pk_event.send_packet, 0, 0, string.Empty);
        dec_pk.SetBytes(buf, list.Count);

        // The bytes are parsed back into a fresh ContentPacket, and if that read fails no message
        // is sent.
        if (new ContentPacket(0, 0, 0, false, _e_packet_type.None, null).read(dec_pk) == false)
            return false;

        // WM_COPYDATA carries a pointer, so the bytes go into unmanaged memory that stays
        // allocated until the send call returns and is then freed.
        IntPtr intPtr = Marshal.AllocCoTaskMem(list.Count);
        Marshal.Copy(buf, 0, intPtr, list.Count);

        DataMessage cds = default(DataMessage);
        // dwData and cbData both carry the byte count.
        cds.dwData = (IntPtr)list.Count;
        cds.cbData = list.Count;
        cds.lpData = intPtr;

        NativeWindows.SendMessage(_hWnd, WM_COPYDATA, _handleSelf, ref cds);
        Marshal.FreeCoTaskMem(intPtr);
        return true;
    }
}
