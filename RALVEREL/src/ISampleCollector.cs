/// <summary>
/// Adds a sample and hands back its index through an out parameter.
/// </summary>
public interface ISampleCollector
{
    void AddSample(out int index);
}
