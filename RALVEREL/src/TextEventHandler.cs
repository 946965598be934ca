/// <summary>
/// Payload receiver whose message and payload handlers both do nothing.
/// </summary>
public class TextEventHandler : IPayloadReceiver
{
    public void HandleMessage(string message)
    {
    }

    public void HandlePayload(AnalyticsEvents payload)
    {
    }
}
