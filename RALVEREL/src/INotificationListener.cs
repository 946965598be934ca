/// <summary>
/// Marks models that take part in notification listening.
/// </summary>
public interface INotificationListener
{
}
