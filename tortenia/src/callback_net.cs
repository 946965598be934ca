/*
 * Declares the calls made back into the networking layer.
 */
namespace tortenia
{
    public interface callback_net
    {
        bool OnRelayRecv(long gc_key_, bool add_delay_, ushort hv_, ushort lv_, PacketObject data_);
        void OnLSDisconnected();
    }
}
