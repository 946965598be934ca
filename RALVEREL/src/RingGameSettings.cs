/*
 * Holds a minimum and maximum big-blind value fixed at construction, plus a mutable payout field,
 * on an observable base object.
 */
using Loxodon.Framework.Observables;

public class RingGameSettings : ObservableObject
{
    public readonly int MinBB;
    public readonly int MaxBB;
    public const int Higher = 99999999;
    public ClubPermissions.BlindStructure.Payout RingGameInfo;

    public RingGameSettings(int minBB, int maxBB, ClubPermissions.BlindStructure.Payout ringGameInfo)
    {
        MinBB = minBB;
        MaxBB = maxBB;
        RingGameInfo = ringGameInfo;
    }
}
