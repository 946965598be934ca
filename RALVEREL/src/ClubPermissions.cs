/*
 * Maps single-letter club role codes to localized labels, icon names, colors and filters, and
 * decides what a sender role may do to a target role. Every permission check except
 * IsAllowedWithRestriction's and CanActOnRole's disabled paths goes through CanManageRole, then
 * narrows further by target role, sender role and an enable flag. Nested classes hold permission
 * code strings, a cached blind and bad-beat-jackpot structure built from one ring-game info
 * response, a static registry of packed club/seat keys, and buy-in steps. Localized text is
 * fetched from the LocalizationManager singleton on each call, so results follow whatever language
 * is active at that moment.
 */
using System.Collections.Generic;
using System.Linq;
using RALVEREL;
using Cysharp.Threading.Tasks;
using Newtonsoft.Json;

public static class ClubPermissions
{
    public const int    InvalidClubNo = -1;

    public static class RoleCodes
    {
        /// <summary>
        /// Matches none of the role switches below, so an empty role falls through to each method's
        /// default value.
        /// </summary>
        public const string Empty = "";

        /// <summary>
        /// Codes are compared with ordinal, case-sensitive equality in both the switches and the
        /// Is* helpers, so a lowercase "s" is not Master.
        /// </summary>
        public const string Master  = "S";
        public const string Manager = "M";

        public const string SuperAgent = "X";

        public const string Agent = "A";

        public const string Player = "R";
    }

    /// <summary>
    /// A null role returns false here, since string.Equals with one null operand is false.
    /// </summary>
    public static bool IsPlayer (string role) => string.Equals(role, RoleCodes.Player);

    public static bool IsSuperAgentRole (string role) => string.Equals(role, RoleCodes.SuperAgent);
    public static bool IsAgent (string role) => string.Equals(role, RoleCodes.Agent);

    /// <summary>
    /// Player has no icon and shares the default branch's result, so callers get defaultValue for
    /// both players and unknown codes.
    /// </summary>
    public static string GetRoleIconName(string key, string defaultValue = "")
    {
        return key switch
        {
            RoleCodes.Master       => "ggi_Icon_Master",
            RoleCodes.Manager      => "ggi_Icon_Manager",
            RoleCodes.SuperAgent   => "ggi_Icon_SA",
            RoleCodes.Agent        => "ggi_Icon_Agent",
            RoleCodes.Player       => defaultValue,
            _                      => defaultValue
        };
    }

    /// <summary>
    /// Every known code, Player included, gets a translated label; only unknown, empty or null
    /// codes return defaultValue.
    /// </summary>
    public static string GetRoleLabel(string key, string defaultValue = "") {
        return key switch
        {
            RoleCodes.Master       => Singleton2<LocalizationManager>.Instance.Translate("label_master"),
            RoleCodes.Manager      => Singleton2<LocalizationManager>.Instance.Translate("label_manager"),
            RoleCodes.SuperAgent   => Singleton2<LocalizationManager>.Instance.Translate("label_super_agent"),
            RoleCodes.Agent        => Singleton2<LocalizationManager>.Instance.Translate("label_agent"),
            RoleCodes.Player       => Singleton2<LocalizationManager>.Instance.Translate("label_player"),
            _                      => defaultValue
        };
    }

    /// <summary>
    /// Master has no upper-case key and falls to defaultValue, which GetPermissionMenuHeading
    /// relies on for its format argument.
    /// </summary>
    public static string GetRoleUpperLabel(string key, string defaultValue = "") {
        return key switch
        {
            RoleCodes.Manager      => Singleton2<LocalizationManager>.Instance.Translate("label_manager_upper"),
            RoleCodes.SuperAgent   => Singleton2<LocalizationManager>.Instance.Translate("label_sa_upper"),
            RoleCodes.Agent        => Singleton2<LocalizationManager>.Instance.Translate("label_agent_upper"),
            RoleCodes.Player       => Singleton2<LocalizationManager>.Instance.Translate("label_player_upper"),
            _                      => defaultValue
        };
    }

    /// <summary>
    /// SuperAgent and Agent share one translation key; every other role gets defaultValue.
    /// </summary>
    public static string GetAgentCreditBalanceLabel(string key, string defaultValue = "") {
        return key switch
        {
            RoleCodes.SuperAgent   => Singleton2<LocalizationManager>.Instance.Translate("label_agent_credit_balance"),
            RoleCodes.Agent        => Singleton2<LocalizationManager>.Instance.Translate("label_agent_credit_balance"),
            _                      => defaultValue
        };
    }

    /// <summary>
    /// Unknown codes yield string.Empty rather than a palette color, so callers should check for
    /// empty before using the result as a color.
    /// </summary>
    public static string GetRoleColor(string key)
    {
        return key switch
        {
            RoleCodes.Master       => ColorPalettes.Color.ROLE_MASTER_COLOR,
            RoleCodes.Manager      => ColorPalettes.Color.ROLE_MANAGER_COLOR,
            RoleCodes.SuperAgent   => ColorPalettes.Color.ROLE_SA_COLOR,
            RoleCodes.Agent        => ColorPalettes.Color.ROLE_AGENT_COLOR,
            RoleCodes.Player       => ColorPalettes.Color.ROLE_PLAYER_COLOR,
            _                      => string.Empty
        };
    }

    /// <summary>
    /// Returns null when no "MemberShip_info" preference is stored; a stored JSON literal null also
    /// deserializes to null, and malformed JSON makes Newtonsoft throw.
    /// </summary>
    public static List<ApiClient.ClubMembershipInfo> LoadMembershipInfo()
    {
        string json = StringPreference.GetString("MemberShip_info", null);
        if ( json == null )
            return null;
        return JsonConvert.DeserializeObject<List<ApiClient.ClubMembershipInfo>>(json);
    }

    /// <summary>
    /// The label is computed before the blank check, but a null, empty or whitespace role still
    /// returns string.Empty; a non-blank unknown code formats the template with an empty label.
    /// </summary>
    public static string GetManagementMenuTitle (string nRole) {
        string roleLabel = GetRoleLabel(nRole, string.Empty);
        if ( string.IsNullOrWhiteSpace(nRole) )
            return string.Empty;

        return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_management_menu"), roleLabel);
    }

    /// <summary>
    /// Only Master, Manager and SuperAgent have a filter; Agent, Player and unknown codes return
    /// null, which callers must handle.
    /// </summary>
    public static FilterInfo GetRoleFilter (string accessRole)
    {
        return accessRole switch {
            RoleCodes.Master     => FilterBuilder.GetFilterInfo( DataCategory.MemberRole_Master ),
            RoleCodes.Manager    => FilterBuilder.GetFilterInfo( DataCategory.MemberRole_Manager ),
            RoleCodes.SuperAgent => FilterBuilder.GetFilterInfo( DataCategory.MemberRole_SuperAgent ),
            _                    => null
        };
    }

    /// <summary>
    /// Keys for each role end in a suffix letter that differs from the role code itself, so new
    /// roles need their own key rather than one built from the code.
    /// </summary>
    public static string GetRestrictAccessTitle (string nRole, string defaultValue = "") {

        return nRole switch {
            RoleCodes.Master     => Singleton2<LocalizationManager>.Instance.Translate("title_restrict_access_c"),
            RoleCodes.Manager    => Singleton2<LocalizationManager>.Instance.Translate("title_restrict_access_m"),
            RoleCodes.SuperAgent => Singleton2<LocalizationManager>.Instance.Translate("title_restrict_access_sa"),
            RoleCodes.Agent      => Singleton2<LocalizationManager>.Instance.Translate("title_restrict_access_a"),
            RoleCodes.Player     => Singleton2<LocalizationManager>.Instance.Translate("title_restrict_access_p"),
            _                    => defaultValue
        };
    }

    public static string GetRestrictAccessLabel (string nRole, string defaultValue = "") {

        return nRole switch {
            RoleCodes.Master     => Singleton2<LocalizationManager>.Instance.Translate("label_restrict_access_c"),
            RoleCodes.Manager    => Singleton2<LocalizationManager>.Instance.Translate("label_restrict_access_m"),
            RoleCodes.SuperAgent => Singleton2<LocalizationManager>.Instance.Translate("label_restrict_access_sa"),
            RoleCodes.Agent      => Singleton2<LocalizationManager>.Instance.Translate("label_restrict_access_a"),
            RoleCodes.Player     => Singleton2<LocalizationManager>.Instance.Translate("label_restrict_access_p"),
            _                    => defaultValue
        };
    }

    /// <summary>
    /// Same blank-check order as GetManagementMenuTitle, with a different template key.
    /// </summary>
    public static string GetPermissionMenuTitle (string nRole) {
        string roleLabel = GetRoleLabel(nRole, string.Empty);
        if ( string.IsNullOrWhiteSpace(nRole) )
            return string.Empty;

        return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_permission_menu"), roleLabel);
    }

    /// <summary>
    /// Same flow again: a blank role returns empty and an unknown code formats with an empty label.
    /// </summary>
    public static string GetPermissionInfoMessage (string nRole) {
        string roleLabel = GetRoleLabel(nRole, string.Empty);
        if ( string.IsNullOrWhiteSpace(nRole) )
            return string.Empty;

        return string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_permission_info"), roleLabel);
    }

    /// <summary>
    /// Only the two agent roles have statistics titles; all other roles get defaultValue.
    /// </summary>
    public static string GetStatisticsTitle (string nRole, string defaultValue = "") {

        return nRole switch {
            RoleCodes.SuperAgent => Singleton2<LocalizationManager>.Instance.Translate("title_sa_statistics"),
            RoleCodes.Agent      => Singleton2<LocalizationManager>.Instance.Translate("title_agent_statistics"),
            _                    => defaultValue
        };
    }

    public static string GetStatisticsLabel (string nRole, string defaultValue = "") {

        return nRole switch {
            RoleCodes.SuperAgent => Singleton2<LocalizationManager>.Instance.Translate("label_sa_statistics"),
            RoleCodes.Agent      => Singleton2<LocalizationManager>.Instance.Translate("label_agent_statistics"),
            _                    => defaultValue
        };
    }

    /// <summary>
    /// Master and Manager share the club admin title, SuperAgent and Agent share the agent admin
    /// key, and Player gets the member detail title.
    /// </summary>
    public static string GetClubAdminTitle (string nRole, string defaultValue = "") {

        return nRole switch {
            RoleCodes.Master     => Singleton2<LocalizationManager>.Instance.Translate("title_club_admin"),
            RoleCodes.Manager    => Singleton2<LocalizationManager>.Instance.Translate("title_club_admin"),
            RoleCodes.SuperAgent => Singleton2<LocalizationManager>.Instance.Translate("title_agnet_admin"),
            RoleCodes.Agent      => Singleton2<LocalizationManager>.Instance.Translate("title_agnet_admin"),
            RoleCodes.Player     => Singleton2<LocalizationManager>.Instance.Translate("title_member_detail"),
            _                    => defaultValue
        };
    }

    /// <summary>
    /// When the restriction is off everything is allowed; when it is on the target must be
    /// reachable and be neither Agent nor SuperAgent. Example: ("A", "M", true) gives true, ("R",
    /// "X", true) gives false.
    /// </summary>
    public static bool IsAllowedWithRestriction( string role, string selectRole, bool enable )
    {
        if ( !enable )
            return true;

        if ( !CanManageRole(role, selectRole) || IsAgent(selectRole) || IsSuperAgentRole(selectRole) )
            return false;

        return true;
    }

    /// <summary>
    /// Unlike IsAllowedWithRestriction, a disabled flag denies the action and a SuperAgent target
    /// is still allowed. Example: ("R", "X", true) gives true.
    /// </summary>
    public static bool CanRestrictRole( string accessRole, string selectRole, bool enable )
    {
        // 대상 액세스 롤이 닿지 않음
        if ( !enable || !CanManageRole( accessRole, selectRole ) || IsAgent(selectRole) )
            return false;

        return true;
    }

    /// <summary>
    /// With the flag off the result depends only on the sender: CanManageRole(sender, Manager) is
    /// true for SuperAgent, Agent and Player senders. With it on, the rule matches CanRestrictRole.
    /// </summary>
    public static bool CanViewRoleRestriction( string accessRole, string selectRole, bool enable )
    {
        if ( !enable )
            return CanManageRole( accessRole, RoleCodes.Manager );

        if ( !CanManageRole( accessRole, selectRole ) || IsAgent(selectRole) )
            return false;
        return true;
    }

    /// <summary>
    /// Disabled means unconditionally allowed; enabled applies the same target rule as
    /// CanRestrictRole.
    /// </summary>
    public static bool CanActOnRole( string accessRole, string selectRole, bool enable )
    {
        if ( !enable )
            return true;

        // 유저가 에이전트이면 비활성화
        // 대상 액세스 롤이 닿지 않음
        return !IsAgent(selectRole) && CanManageRole( accessRole, selectRole );
    }

    /// <summary>
    /// 보내는 주체가 가진 권한에 따른 멤버 롤 체크
    /// </summary>
    /// <param name="nSendUser">보내는 유저 역할</param>
    /// <param name="nTargerUser">유저 역할</param>
    public static bool CanManageRole (string nSendUser, string nTargerUser) {
        // Result is true only when the target's code comes strictly earlier than the sender's in
        // the order Master, Manager, SuperAgent, Agent, Player. Example: ("A", "M") is true, ("M",
        // "A") and ("M", "M") are false, and a Player target is never reachable.
        switch ( nSendUser ) {
            case RoleCodes.Master:
                // Master precedes every role, so nothing is reachable from it.
                return false;
            case RoleCodes.Manager:
            {
                // A Manager reaches only Master; any other target breaks out to the final false.
                if ( nTargerUser is RoleCodes.Master )
                    return true;
                break;
            }
            // When a guard fails, matching continues to later cases and ends at default, which
            // returns false.
            case RoleCodes.SuperAgent when nTargerUser is RoleCodes.Master or RoleCodes.Manager:
                return true;
            case RoleCodes.Agent when nTargerUser is RoleCodes.Master or RoleCodes.Manager or RoleCodes.SuperAgent:
                return true;
            case RoleCodes.Player when nTargerUser is RoleCodes.Master or RoleCodes.Manager or RoleCodes.SuperAgent or RoleCodes.Agent:
                return true;
            default:
                return false;
        }
        // Reached only by the Manager case's break.
        return false;
    }

    /// <summary>
    /// Uses the upper-case label, so a Master role formats the template with an empty string, while
    /// a blank role returns empty.
    /// </summary>
    public static string GetPermissionMenuHeading( string role )
    {
        string myRole = GetRoleUpperLabel( role, string.Empty );
        if ( string.IsNullOrWhiteSpace( role ) )
            return string.Empty;

        return string.Format(Singleton2<LocalizationManager>.Instance.Translate("title_permission_menu"), myRole);
    }

    public static bool IsMaster (string role) => string.Equals(role, RoleCodes.Master);
    public static bool IsManager (string role) => string.Equals(role, RoleCodes.Manager);

    /// <summary>
    /// True for Manager or Master only; null and unknown codes give false.
    /// </summary>
    public static bool IsManagerOrMaster (string role) => IsManager(role) || IsMaster(role);

    /// <summary>
    /// Only SuperAgent and Agent senders can assign, so after CanManageRole a SuperAgent may act on
    /// Master or Manager and an Agent on Master, Manager or SuperAgent.
    /// </summary>
    public static bool CanAssignRole( string accessRole, string selectRole, bool enable )
    {
        // 대상 액세스 롤이 닿지 않음
        if ( !enable || !CanManageRole( accessRole, selectRole ) )
            return false;

        return IsSuperAgentRole(accessRole) || IsAgent(accessRole);
    }

    /// <summary>
    /// Adds Manager to the allowed senders; since a Manager reaches only Master, ("M", "S", true)
    /// is its sole true case.
    /// </summary>
    public static bool CanManageClub( string accessRole, string selectRole, bool enable )
    {
        // 대상 액세스 롤이 닿지 않음
        if ( !enable || !CanManageRole( accessRole, selectRole ) )
            return false;

        return IsManager(accessRole) || IsSuperAgentRole(accessRole) || IsAgent(accessRole);
    }

    /// <summary>
    /// Same comparison as IsSuperAgentRole; either may be used.
    /// </summary>
    public static bool IsSuperAgent (string role) => string.Equals(role, RoleCodes.SuperAgent);

    /// <summary>
    /// Only Player and Agent senders qualify, and an Agent cannot remove a SuperAgent, so Agent
    /// reaches Master or Manager while Player reaches Master, Manager or SuperAgent.
    /// </summary>
    public static bool CanRemoveMember( string accessRole, string selectRole, bool enable )
    {
        if ( !CanManageRole( accessRole, selectRole ) || IsAgent(selectRole) )
            return false;

        if ( IsSuperAgentRole(selectRole) && IsAgent(accessRole) )
            return false;

        return IsPlayer(accessRole) || IsAgent(accessRole);
    }

    /// <summary>
    /// Combined with CanManageRole the target can only be Master or Manager, since Player is never
    /// reachable and both agent roles are excluded.
    /// </summary>
    public static bool CanEditMemberRole( string accessRole, string selectRole, bool enable )
    {
        if ( !enable || !CanManageRole( accessRole, selectRole ) || IsAgent(selectRole) || IsSuperAgentRole(selectRole) )
            return false;

        return true;
    }

    /// <summary>
    /// Same target rule as CanRestrictRole, limited to SuperAgent and Agent senders.
    /// </summary>
    public static bool CanBanMember( string accessRole, string selectRole, bool enable )
    {
        // 대상 액세스 롤이 닿지 않음
        if ( !enable || !CanManageRole( accessRole, selectRole ) || IsAgent(selectRole) )
            return false;

        return IsSuperAgentRole(accessRole) || IsAgent(accessRole);
    }

    /// <summary>
    /// Any reachable target passes here, including an Agent target, as long as the sender is
    /// SuperAgent or Agent.
    /// </summary>
    public static bool CanViewMemberRestriction( string accessRole, string selectRole, bool enable )
    {
        if ( !CanManageRole( accessRole, selectRole ) )
            return false;

        return IsSuperAgentRole(accessRole) || IsAgent(accessRole);
    }

    /// <summary>
    /// True picks the in-club chat ban key, false the union one.
    /// </summary>
    public static string GetBanChatLabel( bool bInClub )
    {
        return bInClub ? Singleton2<LocalizationManager>.Instance.Translate("label_ban_chat_in_club") : Singleton2<LocalizationManager>.Instance.Translate("label_ban_chat_union");
    }

    /// <summary>
    /// Eleven codes, "p1" to "p11", compared as strings; renumbering one changes which permission
    /// the value means.
    /// </summary>
    public static class PermissionCodes {
        public const string SendOutChipsAndCredits      = "p1";
        public const string ClaimBackChipsAndCredits    = "p2";
        public const string MemberApplicants            = "p3";
        public const string MemberRemoval               = "p4";
        public const string BanChat                     = "p5";
        public const string ChangeMemberRole            = "p6";
        public const string RestrictAccessForTable      = "p7";
        public const string CreateLeaderboard           = "p8";
        public const string KickThePlayerFromTheTable   = "p9";
        public const string BadBeatJackpot              = "p10";
        public const string SendTicket                  = "p11";
    }

    /// <summary>
    /// Built once from a ring-game info response and shared through StartLoadBlindStructureAsync;
    /// all public data is readonly after construction.
    /// </summary>
    public class BlindStructure
    {
        public class BadBeatTrigger
        {
            public readonly int           No;
            public readonly TableTypeId   SeatNumber;
            public readonly HandRank      HandRank;
            public readonly List<ushort>  Cards;
            public readonly string        CardsString;
            public readonly bool          Suited;
            public readonly bool          IsDefault;

            /// <summary>
            /// Copies fields from the trigger response under different names and parses the card
            /// text in two independent ways.
            /// </summary>
            public BadBeatTrigger(ApiClient.BBJTrigger _push)
            {
                No = _push.Number;
                SeatNumber = (TableTypeId)_push.Threshold;
                HandRank = (HandRank)_push.Multiplier;
                // Keeps only tokens exactly two characters long, taking the first as rank and the
                // second as suit, both upper-cased. The query is lazy, so the split reruns for
                // each of the two uses below.
                var splitedCard = _push.Description2.Split(' ').Where(x => !string.IsNullOrWhiteSpace(x) && x.Length == 2)
                                        .Select(x => new Pair<string, string>(x[0].ToString().ToUpper(),
                                                    x[1].ToString().ToUpper()));
                // Concatenates ranks only. Example: "Ah Kh" gives "AK".
                CardsString = splitedCard.Aggregate(string.Empty, (s, n) => s + n.First);
                // True only when every kept token shares one suit; "Ah Kh" is suited, "Ah Kd" is
                // not, and a text with no valid tokens counts zero suits and gives false.
                Suited = splitedCard.Select(x => x.Second).Distinct().Count() == 1;
                // Parsed from the raw text, not from the filtered tokens, so Cards and CardsString
                // can disagree on malformed input.
                Cards = CardExtensions.ParseCardIndices(_push.Description2);
                // Only a Count of exactly 1 marks a default trigger; BBJTriggerDefaults is built
                // from these.
                IsDefault = _push.Count == 1;
            }
        }

        /// <summary>
        /// Copies one payout row field for field under different names, with no conversion.
        /// </summary>
        public class Payout
        {
            public readonly int No;
            public readonly int MinBBDefault;
            public readonly int MaxBBDefault;
            public readonly long Fee;
            public readonly long WinnerPer;
            public readonly long OpponentPer;
            public readonly long RestPer;
            public Payout(ApiClient.BBJPayout _payout)
            {
                No = _payout.Rank;
                MinBBDefault = _payout.SideBet;
                MaxBBDefault = _payout.BonusBase;
                Fee = _payout.FixedPayout;
                WinnerPer = _payout.Winnings;
                OpponentPer = _payout.Total;
                RestPer = _payout.Reward;
            }
        }

        /// <summary>
        /// Blind type names are matched with exact ordinal equality; rows with any other type name
        /// are dropped from SmallBlinds and ButtonBlinds.
        /// </summary>
        private const string BlindMicro = "Micro";
        private const string BlindLow = "Low";
        private const string BlindMedium = "Medium";
        private const string BlindHigh = "High";

        /// <summary>
        /// Distinct big blinds from blind1 in ascending order.
        /// </summary>
        public readonly int[] TotalBigBlinds;
        /// <summary>
        /// Four rows indexed Micro 0, Low 1, Medium 2, High 3, each in response order; ButtonBlinds
        /// uses the same indexing.
        /// </summary>
        public readonly int[][] SmallBlinds;
        public readonly int[][] ButtonBlinds;
        public readonly Dictionary<int, BadBeatTrigger> BBJTriggers;
        public readonly Dictionary<int, Payout> BBJPatyouts;
        public readonly Dictionary<TableTypeId, BadBeatTrigger> BBJTriggerDefaults;

        /// <summary>
        /// Cached result shared by every caller of StartLoadBlindStructureAsync.
        /// </summary>
        private static BlindStructure _instance;
        private BlindStructure(ApiClient.Endpoints.RingGameInfoApi.RingGameInfoResponse _resp)
        {
            SmallBlinds = new[]
            {
                _resp.blind1.Where(x => x.BlindType == BlindMicro).Select(x => x.SmallBlind).ToArray(),
                _resp.blind1.Where(x => x.BlindType == BlindLow).Select(x => x.SmallBlind).ToArray(),
                _resp.blind1.Where(x => x.BlindType == BlindMedium).Select(x => x.SmallBlind).ToArray(),
                _resp.blind1.Where(x => x.BlindType == BlindHigh).Select(x => x.SmallBlind).ToArray(),
            };

            ButtonBlinds = new[]
            {
                _resp.blind2.Where(x => x.ButtonType == BlindMicro).Select(x => x.BlindValue).ToArray(),
                _resp.blind2.Where(x => x.ButtonType == BlindLow).Select(x => x.BlindValue).ToArray(),
                _resp.blind2.Where(x => x.ButtonType == BlindMedium).Select(x => x.BlindValue).ToArray(),
                _resp.blind2.Where(x => x.ButtonType == BlindHigh).Select(x => x.BlindValue).ToArray(),
            };

            // Example: big blinds 2, 4, 2, 1 become [1, 2, 4] after Distinct and Sort.
            var list = new List<int>();
            list.AddRange(_resp.blind1.Select(x => x.BigBlind).Distinct());

            list.Sort();
            TotalBigBlinds = list.ToArray();

            // ToDictionary throws ArgumentException on a repeated key, so duplicate payout or
            // trigger numbers, or two defaults with the same seat number, make construction fail.
            BBJPatyouts = _resp.bbj_payout.Select(x => new Payout(x)).ToDictionary(x => x.No);
            BBJTriggers = _resp.bbj_trigger.Select(x => new BadBeatTrigger(x)).ToDictionary(x => x.No);
            BBJTriggerDefaults = BBJTriggers.Values.Where(x => x.IsDefault).ToDictionary(x => x.SeatNumber);
        }

        /// <summary>
        /// Fetches only when nothing is cached or a reload is forced. A failed call or non-zero
        /// result returns null but leaves any earlier instance cached, so a later non-forced call
        /// still returns the old data. Calls that overlap before the first fetch finishes each send
        /// a request, and the last to finish replaces the cache.
        /// </summary>
        public static async UniTask<BlindStructure> StartLoadBlindStructureAsync(bool showLoading, bool forceReload)
        {
            if(_instance == null || forceReload)
            {
                var resp = await ApiClient.Endpoints.RingGameInfoApi.RequestRingGameInfo(showLoading);
                if (!resp.IsSucceeded || resp.Resp.result != 0)
                    return null;
                _instance = new BlindStructure(resp.Resp);
            }

            return _instance;
        }
    }

    /// <summary>
    /// Static set shared across the app until Reset is called; duplicates are ignored by the set.
    /// </summary>
    public static class KeyRegistry
    {
        private static readonly SortedSet<ulong> _keys = new SortedSet<ulong>();

        public static void Reset()
        {
            _keys.Clear();
        }
        
        /// <summary>
        /// Each club and seat pair is packed into one key by BitConversionHelper; lookups must use
        /// the same pair to match.
        /// </summary>
        public static void Register(int clubNo, int seatNo)
        {
            _keys.Add(BitConversionHelper.PackInt64Halves(clubNo, seatNo));
        }

        public static bool IsRegistered(int clubNo, int seatNo)
        {
            return _keys.Contains(BitConversionHelper.PackInt64Halves(clubNo, seatNo));
        }
    }

    /// <summary>
    /// Each fixed duration fills the shared option template with its day count; the permanent
    /// option has its own key and unlisted values give string.Empty.
    /// </summary>
    public static string GetChatBanLabel( BlockDuration type )
    {
        return type switch
        {
            BlockDuration.block_1day => string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_chat_ban_option"), 1),
            BlockDuration.block_7day => string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_chat_ban_option"), 7),
            BlockDuration.block_30day => string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_chat_ban_option"), 30),
            BlockDuration.block_60day => string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_chat_ban_option"), 60),
            BlockDuration.block_90day => string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_chat_ban_option"), 90),
            BlockDuration.permenent => Singleton2<LocalizationManager>.Instance.Translate("label_chat_ban_option_permanent"),
            _ => string.Empty
        };
    }

    /// <summary>
    /// These fields are static and writable, so any caller can change the limits for the whole app.
    /// </summary>
    public static class BuyInConfig
    {
        public static class BuyInLimits
        {
            /// <summary>
            /// Equal to the first entry of BuyInRange, while BuyInMax equals its tenth.
            /// </summary>
            public static long BuyInMin = 10;
            public static long BuyInMax = 100;

            /// <summary>
            /// Ascending steps of one through nine per power of ten, from 10 to 1,000,000,000, 73
            /// entries in all; the search-free ascending order lets callers step by index.
            /// </summary>
            public static long[] BuyInRange = {
                10,
                20,
                30,
                40,
                50,
                60,
                70,
                80,
                90,
                100,
                200,
                300,
                400,
                500,
                600,
                700,
                800,
                900,
                1000,
                2000,
                3000,
                4000,
                5000,
                6000,
                7000,
                8000,
                9000,
                10000,
                20000,
                30000,
                40000,
                50000,
                60000,
                70000,
                80000,
                90000,
                100000,
                200000,
                300000,
                400000,
                500000,
                600000,
                700000,
                800000,
                900000,
                1000000,
                2000000,
                3000000,
                4000000,
                5000000,
                6000000,
                7000000,
                8000000,
                9000000,
                10000000,
                20000000,
                30000000,
                40000000,
                50000000,
                60000000,
                70000000,
                80000000,
                90000000,
                100000000,
                200000000,
                300000000,
                400000000,
                500000000,
                600000000,
                700000000,
                800000000,
                900000000,
                1000000000
            };
        }
    }
}
