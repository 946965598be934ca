/*
 * Base for packet handlers. It holds per-handler flags and a timestamp, which are reset to their
 * defaults on construction and by UnregisterMessenger so one instance can be reused. ProcessPacket
 * runs the OnBeforeHandle hook and reports success. TryExecute runs the OnHandle hook and then
 * returns CanProcess. Any exception thrown by either is sent as a socket-event log and turns into
 * a false result. RegisterMessenger only stores the messenger for subclasses.
 */
using tortenia;
using System;
using tortenia;
using RALVEREL.Rum;
using Loxodon.Framework.Messaging;

public abstract class MessageHandlerBase : IMessengerSubscriber
{
    public bool _bReserved;
    public bool _recv_paused;
    public bool _direct;
    public bool _async = true;
    public long _gcKey = -1L;
    public DateTime dateTime = DateTime.Now;

    protected Messenger _messenger;

    public MessageHandlerBase()
    {
        UnregisterMessenger();
    }

    protected abstract void Run();

    public void OnTick(long gcKey)
    {
        _gcKey = gcKey;
    }

    public virtual bool ProcessPacket(PacketObject packet)
    {
        OnBeforeHandle();
        return true;
    }

    protected virtual bool CanProcess()
    {
        return true;
    }

    /// <summary>
    /// Shifts the stored timestamp by the given seconds, and negative values move it back: -30
    /// makes it 30 seconds earlier.
    /// </summary>
    public void OffsetDateTime(double seconds)
    {
        dateTime = dateTime.AddSeconds(seconds);
    }

    public void RegisterMessenger(Messenger messenger)
    {
        _messenger = messenger;
    }

    protected virtual void OnBeforeHandle()
    {
    }

    protected virtual void OnHandle()
    {
    }

    /// <summary>
    /// Restores every flag, the key and the timestamp to the field defaults, but leaves _messenger
    /// as it was set.
    /// </summary>
    public void UnregisterMessenger()
    {
        _bReserved = false;
        dateTime = DateTime.Now;
        _gcKey = -1L;
        _recv_paused = false;
        _async = true;
        _direct = false;
    }

    public bool TryExecute()
    {
        try
        {
            OnHandle();
            return CanProcess();
        }
        catch (Exception e)
        {
            // The log records the concrete handler type and this handler along with the exception
            // details.
            var log = RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.Packet, NetworkDefinitions.NetworkEvent.None, StepStatus.Exception)
                .AddText("Type", GetType().ToString())
                .SetPacket(this)
                .AddExceptionDetail(e);
            ProjectExtensions.SendRumLog(log, false);
            return false;
        }
    }
}
