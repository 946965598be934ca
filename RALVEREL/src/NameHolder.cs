/// <summary>
/// Holds one name string, fixed at construction and exposed read-only.
/// </summary>
public sealed class NameHolder
{
    private readonly string m_name;

    public string Name => m_name;

    public NameHolder(string name)
    {
        m_name = name;
    }
}
