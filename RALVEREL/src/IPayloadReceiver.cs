/// <summary>
/// Receives analytics payloads or plain string messages.
/// </summary>
public interface IPayloadReceiver
{
    void HandlePayload(AnalyticsEvents payload);
    void HandleMessage(string message);
}
