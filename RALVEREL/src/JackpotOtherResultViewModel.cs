/*
 * Builds the display data for one jackpot result won at another table. OnPlay is the handler
 * behind CommandPlay: it raises PlayRequest, stores the packet in Pk, formats the table and blind
 * line into BlindInfoText, then fills one or two winner avatars. Bound views read these observable
 * properties, so each call to OnPlay replaces all of them from the new packet.
 */
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;

public class JackpotOtherResultViewModel : ClubCommandBase
{
    /// <summary>
    /// Placeholders are colour, game name, then chip amounts. The ante forms add a bracketed ante,
    /// and the two button-blind forms show a single blind instead of small/big.
    /// </summary>
    private const string FormatBBAnte = "<color={0}><b>{1}</b></color> - {2}/{3}({4})";
    private const string FormatButtonBlindAnte = "<color={0}><b>{1}</b></color> - {2}({3})";
    private const string FormatBB = "<color={0}><b>{1}</b></color> - {2}/{3}";
    private const string FormatButtonBlind = "<color={0}><b>{1}</b></color> - {2}";

    private ClubPackets2.P_Club_Jackpot_Other_Result_INFO _pk;
    private readonly SimpleCommand<ClubPackets2.P_Club_Jackpot_Other_Result_INFO> _playCommand;
    private readonly InteractionRequest _playRequest;

    public readonly ObsProperty<string> BlindInfoText = new ObsProperty<string>();
    public readonly ObsProperty<bool> IsSingle = new ObsProperty<bool>(true);
    public readonly ObsProperty<UserProfile> AvatarLeft = new ObsProperty<UserProfile>();
    public readonly ObsProperty<UserProfile> AvatarRight = new ObsProperty<UserProfile>();
    /// <summary>
    /// Every chip amount shown is passed through the club chip converter before formatting.
    /// </summary>
    private ChipConverter ClubChip => Club.Converters.ClubChip;

    public JackpotOtherResultViewModel(long id, int index, IServiceContainer container) : base(index, container, -1L)
    {
        _playCommand = new SimpleCommand<ClubPackets2.P_Club_Jackpot_Other_Result_INFO>(OnPlay, false);
        _playRequest = new InteractionRequest(this);
    }

    public ClubPackets2.P_Club_Jackpot_Other_Result_INFO Pk
    {
        get { return _pk; }
        set { Set(ref _pk, value, "Pk"); }
    }

    public SimpleCommand<ClubPackets2.P_Club_Jackpot_Other_Result_INFO> CommandPlay
    {
        get { return _playCommand; }
    }

    public InteractionRequest PlayRequest
    {
        get { return _playRequest; }
    }

    /// <summary>
    /// PlayRequest is raised first; Pk, the blind text and the avatars are set after it.
    /// </summary>
    private void OnPlay(ClubPackets2.P_Club_Jackpot_Other_Result_INFO info)
    {
        PlayRequest?.Raise();
        Pk = info;

        // Short-deck tables show only the small blind, for example "{color}{name} - 10(5)" with an
        // ante of 5, or "{color}{name} - 10" without one. The big blind is left out.
        if (PokerGameExtensions.IsShortDeckTable(info.SessionIndex))
        {
            if (info.ante > 0)
            {
                BlindInfoText.Value = string.Format(FormatButtonBlindAnte,
                    PokerGameExtensions.GetTableColor(info.SessionIndex),
                    PokerGameExtensions.GetTableGameName(info.SessionIndex),
                    ClubChip.Convert(info.SmallBlind),
                    ClubChip.Convert(info.ante));
            }
            else
            {
                BlindInfoText.Value = string.Format(FormatButtonBlind,
                    PokerGameExtensions.GetTableColor(info.SessionIndex),
                    PokerGameExtensions.GetTableGameName(info.SessionIndex),
                    ClubChip.Convert(info.SmallBlind));
            }
        }
        else if (info.ante > 0)
        {
            BlindInfoText.Value = string.Format(FormatBBAnte,
                PokerGameExtensions.GetTableColor(info.SessionIndex),
                PokerGameExtensions.GetTableGameName(info.SessionIndex),
                ClubChip.Convert(info.SmallBlind),
                ClubChip.Convert(info.BigBlind),
                ClubChip.Convert(info.ante));
        }
        else
        {
            BlindInfoText.Value = string.Format(FormatBB,
                PokerGameExtensions.GetTableColor(info.SessionIndex),
                PokerGameExtensions.GetTableGameName(info.SessionIndex),
                ClubChip.Convert(info.SmallBlind),
                ClubChip.Convert(info.BigBlind));
        }

        // winners[0] is read with no check, so the packet must hold at least one winner.
        IsSingle.Value = info.winners.Count == 1;

        PokerMessages.P_Club_Jackpot_Other_Winner first = info.winners[0];
        AvatarLeft.Value = new UserProfile
        {
            ProfileImageData = new ProfileImage(first.avatar, default(TicketTier)),
            NickName = first.nickname
        };

        // With a single winner, the right avatar is reset to an empty profile so an earlier second
        // winner does not stay on screen.
        if (IsSingle.Value)
        {
            AvatarRight.Value = new UserProfile
            {
                ProfileImageData = new ProfileImage(string.Empty, default(TicketTier)),
                NickName = string.Empty
            };
            return;
        }

        // With two or more winners, only the first two are shown.
        PokerMessages.P_Club_Jackpot_Other_Winner second = info.winners[1];
        AvatarRight.Value = new UserProfile
        {
            ProfileImageData = new ProfileImage(second.avatar, default(TicketTier)),
            NickName = second.nickname
        };
    }
}
