/// <summary>
/// Empty ObservableModel subclass that declares no members of its own.
/// </summary>
public class TournamentModel : ObservableModel
{
}
