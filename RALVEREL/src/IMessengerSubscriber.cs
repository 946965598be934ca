/*
 * Receives ticks and registers with, or leaves, a Loxodon Messenger.
 */
using Loxodon.Framework.Messaging;

public interface IMessengerSubscriber
{
    void OnTick(long tick);
    void RegisterMessenger(Messenger messenger);
    void UnregisterMessenger();
}
