/// <summary>
/// Keeps the last processed ClubNodeSet in Visited and passes it, together with each new set, to
/// OnProcessNode.
/// </summary>
public abstract class NodeProcessor
{
    protected readonly ClubService _service;
    protected readonly ClubNodeSet Visited = new ClubNodeSet();

    public NodeProcessor(ClubService service)
    {
        _service = service;
    }

    public virtual void Process(ClubNodeSet node)
    {
        if (!node.ContainsAllClubs(Visited))
        {
            OnProcessNode(Visited, node);
            // Copied after the hook so that OnProcessNode still sees the previous set in Visited.
            Visited.CopyFrom(node);
        }
    }

    protected virtual void OnProcessNode(ClubNodeSet previous, ClubNodeSet current)
    {
    }
}
