/// <summary>
/// Maps a game's variant, tournament kind or broad category to one of the configured GameProfile
/// fields, and returns DEFAULT for anything unmatched. ResolveProfileByDescriptor derives the
/// variant and kind from a table type and passes them to ResolveProfile. ResolveProfile checks the
/// enabled flag first, then the tournament kind, then the variant.
/// </summary>
public class GameProfileResolver
{
    public GameProfile DEFAULT;
    public GameProfile HoldemProfile;
    public GameProfile Omaha4Profile;
    public GameProfile Omaha5Profile;
    public GameProfile SixPlusProfile;
    public GameProfile TournamentProfile;
    public GameProfile Omaha6Profile;
    public GameProfile SitAndGoProfile;
    public string[] TOUR_TXT;
    public string[][] TOUR_STATE_GRADIENT;

    public GameProfile ResolveProfile(GameVariant2 variant, GameSessionKind sessionKind, bool enabled, bool checkTournament)
    {
        // A false enabled flag returns DEFAULT before the kind or variant is looked at.
        if (!enabled)
            return this.DEFAULT;

        // With checkTournament set, only None2 falls through to the variant switch. An mtt or sng
        // kind picks its own profile, and any other kind returns DEFAULT without checking the
        // variant.
        if (checkTournament)
        {
            switch (sessionKind)
            {
                case GameSessionKind.None2:
                    break;
                case GameSessionKind.mtt_game:
                    return this.TournamentProfile;
                case GameSessionKind.sng_game:
                    return this.SitAndGoProfile;
                default:
                    return this.DEFAULT;
            }
        }

        // Each hi-lo variant shares the profile of its base Omaha variant.
        switch (variant)
        {
            case GameVariant2.Holdem:
                return this.HoldemProfile;
            case GameVariant2.Omaha4:
            case GameVariant2.Omaha4HL:
                return this.Omaha4Profile;
            case GameVariant2.Omaha5:
            case GameVariant2.Omaha5HL:
                return this.Omaha5Profile;
            case GameVariant2.SixPlusHo:
                return this.SixPlusProfile;
            case GameVariant2.Omaha6:
            case GameVariant2.Omaha6HL:
                return this.Omaha6Profile;
            default:
                return this.DEFAULT;
        }
    }

    public GameProfile ResolveProfileByDescriptor(TableTypeId tableType, bool enabled, bool checkTournament)
    {
        return this.ResolveProfile(PokerGameExtensions.GetVariant(tableType), PokerGameExtensions.GetTourKind(tableType), enabled, checkTournament);
    }

    public GameProfile SelectProfileByFamily(GameCategory2 category)
    {
        // Unlike ResolveProfile, no category here reaches the five- or six-card Omaha profiles;
        // PotLimitOmaha maps to Omaha4Profile.
        switch (category)
        {
            case GameCategory2.NoLimitHoldem:
                return this.HoldemProfile;
            case GameCategory2.PotLimitOmaha:
                return this.Omaha4Profile;
            case GameCategory2.Tournament2:
                return this.TournamentProfile;
            case GameCategory2.ShortDeck:
                return this.SixPlusProfile;
            case GameCategory2.SitAndGo:
                return this.SitAndGoProfile;
            default:
                return this.DEFAULT;
        }
    }
}
