/// <summary>
/// Uint tournament features as bits 1, 2, 4 and 8, which can be combined.
/// </summary>
public enum TournamentFeature3 : uint
{
    none = 0u,
    guarantee = 1u,
    turbo = 2u,
    hyper_turbo = 4u,
    bounty_hunter = 8u
}
