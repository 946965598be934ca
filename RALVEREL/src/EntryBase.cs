/// <summary>
/// An entry that RequestTokenRegistry keeps under a request token until its answer comes.
/// </summary>
public abstract class EntryBase
{
}
