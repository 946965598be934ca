/// <summary>
/// Update hook called by hand with the elapsed fixed-step time.
/// </summary>
public interface IManualUpdatable
{
    void ManualFixedUpdate(float deltaTime);
}
