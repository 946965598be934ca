/*
 * Holds display colors for game, ticket, role, betting, equity, request and satellite-list
 * elements, plus two club game list themes. Most colors are hex strings in #RRGGBB form, while
 * last-action, nickname, equity and request colors are prebuilt Unity Color values whose channels
 * are each a byte divided by 255f. Every member is a public, writable instance field set at
 * construction, so each ColorTheme3 carries its own values and changing one instance leaves others
 * untouched. DARK_THEME and WHITE_THEME each fill a ColorTheme2 with per-game GameProfile entries
 * of four hex strings, a six-entry TOUR_TXT list and six two-color TOUR_STATE_GRADIENT rows.
 */
using UnityEngine;

public class ColorTheme3
{
    public string COLOR_GAME_CREATE_BLIND_TEXT = "F#3BB36";
    public string COLOR_GAME_TEMPLATE_BLIND_TEXT = "#FFFFFF";

    /// <summary>
    /// Ticket item colors come in title and content pairs, one pair per suffix as named (none, G,
    /// G2, GF, GA); the plain and G pairs share the same white content color.
    /// </summary>
    public string DEFAULT_TICKET_ITEM_TITLE_TEXT_COLOR = "#C6C6C6";
    public string DEFAULT_TICKET_ITEM_CONTENT_TEXT_COLOR = "#FFFFFF";

    public string DEFAULT_TICKETG_ITEM_TITLE_TEXT_COLOR = "#C2AEA0";
    public string DEFAULT_TICKETG_ITEM_CONTENT_TEXT_COLOR = "#FFFFFF";

    public string DEFAULT_TICKETG2_ITEM_TITLE_TEXT_COLOR = "#DA9B85";
    public string DEFAULT_TICKETG2_ITEM_CONTENT_TEXT_COLOR = "#E2C3B8";

    public string DEFAULT_TICKETGF_ITEM_TITLE_TEXT_COLOR = "#B3BED0";
    public string DEFAULT_TICKETGF_ITEM_CONTENT_TEXT_COLOR = "#DBDBDB";

    public string DEFAULT_TICKETGA_ITEM_TITLE_TEXT_COLOR = "#D2A380";
    public string DEFAULT_TICKETGA_ITEM_CONTENT_TEXT_COLOR = "#ECB671";

    /// <summary>
    /// Master and manager roles share the same white, while the other three roles each get their
    /// own hue.
    /// </summary>
    public string ROLE_MASTER_COLOR = "#FFFFFF";
    public string ROLE_MANAGER_COLOR = "#FFFFFF";
    public string ROLE_SA_COLOR = "#69B6FF";
    public string ROLE_AGENT_COLOR = "#FF7713";
    public string ROLE_PLAYER_COLOR = "#10D671";

    /// <summary>
    /// The _DISABLE pair below holds darker versions of these two colors, kept in the same
    /// normal-then-max order.
    /// </summary>
    public string COLOR_BETTING_ACTION_NORMAL = "#FFFFFF";
    public string COLOR_BETTING_ACTION_MAX = "#FF0000";

    public string COLOR_BETTING_ACTION_NORMAL_DISABLE = "#6B6B6B";
    public string COLOR_BETTING_ACTION_MAX_DISABLE = "#630000";

    /// <summary>
    /// Each channel is a hex byte over 255f, giving a float from 0 to 1; for example 0xD7 / 255f =
    /// 215 / 255 ≈ 0.843. The float suffix matters, since 0xD7 / 255 would be integer division and
    /// give 0. The three-argument Color constructor sets alpha to 1, so these are opaque.
    /// </summary>
    public Color COLOR_LASTACTION_COLOR_FOLD = new Color(0xD7 / 255f, 0x37 / 255f, 0x38 / 255f);
    /// <summary>
    /// CHECK and CALL use identical channels, as do BET and RAISE, so those actions cannot be told
    /// apart by color alone.
    /// </summary>
    public Color COLOR_LASTACTION_COLOR_CHECK = new Color(0xFF / 255f, 0xD8 / 255f, 0x52 / 255f);
    public Color COLOR_LASTACTION_COLOR_BET = new Color(0x37 / 255f, 0xC9 / 255f, 0xFF / 255f);
    public Color COLOR_LASTACTION_COLOR_CALL = new Color(0xFF / 255f, 0xD8 / 255f, 0x52 / 255f);
    public Color COLOR_LASTACTION_COLOR_RAISE = new Color(0x37 / 255f, 0xC9 / 255f, 0xFF / 255f);
    public Color COLOR_LASTACTION_COLOR_ALLIN = new Color(0xFF / 255f, 0x79 / 255f, 0x37 / 255f);

    /// <summary>
    /// Normal and own nickname colors hold the same gray, 0xCC / 255f ≈ 0.8 per channel.
    /// </summary>
    public Color COLOR_NICKNAME_COLOR_NORMAL = new Color(0xCC / 255f, 0xCC / 255f, 0xCC / 255f);
    public Color COLOR_NICKNAME_COLOR_MINE = new Color(0xCC / 255f, 0xCC / 255f, 0xCC / 255f);

    public Color EQUITY_WIN_COLOR =  new Color(0x54 / 255f, 0xFA / 255f, 0x2E / 255f);
    public Color EQUITY_LOSS_COLOR =  new Color(0xFF / 255f, 0x37 / 255f, 0x37 / 255f);
    public Color EQUITY_TIE_COLOR = new Color(0xDD / 255f, 0xDD / 255f, 0xDD / 255f);

    /// <summary>
    /// COLOR_Agree writes one byte as lowercase 0xff; C# hex literals ignore case, so it equals
    /// 0xFF.
    /// </summary>
    public Color COLOR_Ask = new Color(0x00 / 255f, 0xC0 / 255f, 0xFF / 255f);
    public Color COLOR_Agree = new Color(0x00 / 255f, 0xff / 255f, 0x72 / 255f);
    public Color COLOR_Reject = new Color(0xF8 / 255f, 0x29 / 255f, 0x00 / 255f);

    public string COLOR_SATELLITE_ITEM_PLAYER_GAME_END = "#AAADB0";
    public string COLOR_SATELLITE_ITEM_PLAYER_MINE = "#06AFF3";
    public string COLOR_SATELLITE_ITEM_PLAYER_NORMAL = "#35373A";
    public string COLOR_SATELLITE_ITEM_BG1 = "#F1F1F1";
    public string COLOR_SATELLITE_ITEM_BG2 = "#F9F9F9";

    /// <summary>
    /// Three hex strings addressed by position, indexes 0 to 2.
    /// </summary>
    public string[] COLOR_ACCOUNT_LINKAGE_BUTTON = new string[] { "#4f86ec", "#000000", "#3b77ea" };

    // CLUB_GAME_LIST
    public ColorTheme2 DARK_THEME = new ColorTheme2()
    {
        CLUB_GAME_LIST = new GameProfileResolver()
        {
            DEFAULT = new GameProfile("#FFFFFF", "#FFFFFF", "#22ed85", "#0e7b43"),
            HoldemProfile = new GameProfile("#10CB78", "#0A7746", "#22ed85", "#0e7b43"),
            Omaha4Profile = new GameProfile("#56A2FF", "#155CB3", "#56a2ff", "#2d64a8"),
            Omaha5Profile = new GameProfile("#28D2F0", "#1b9ccc", "#28d2f0", "#18869a"),
            SixPlusProfile = new GameProfile("#EF4928", "#952F22", "#ef4928", "#922c17"),
            TournamentProfile = new GameProfile("#F49309", "#985214"  , "#f49309", "#955d0d"),
            Omaha6Profile = new GameProfile("#00CEB8", "#15bab8", "#00ceb8", "#0d766b"),
            SitAndGoProfile = new GameProfile("#E0BE56", "#927C4C", "#e0be56", "#87712e"),

            TOUR_TXT = new string[] { "#ad9b82", "#80ec37", "#ef4928", "#0cdaff" , "#707070", "76797E" },

            TOUR_STATE_GRADIENT = new string[][] {
                new string[] { "#7c6d59", "#93836c"},
                new string[] { "#4a9a13", "#6fbc24"},
                new string[] { "#cb241c", "#d9322a" },
                new string[] { "#0b97b0", "#0eb2c1" } , 
                new string[] { "#707070", "#707070" }, 
                new string[] { "76797E", "a5aab1" } 
            },
        }
    };

    // CLUB_GAME_LIST
    public ColorTheme2 WHITE_THEME = new ColorTheme2()
    {
        CLUB_GAME_LIST = new GameProfileResolver()
        {
            DEFAULT = new GameProfile("#36373A", "#36373A", "#22ed85", "#0e7b43"),
            HoldemProfile = new GameProfile("#019A57", "#22A56B", "#22ed85", "#0e7b43"),
            Omaha4Profile = new GameProfile("#0F5DC4", "#2278E0", "#56a2ff", "#2d64a8"),
            Omaha5Profile = new GameProfile("#1AA6EE", "#1b9ccc", "#28d2f0", "#18869a"),
            SixPlusProfile = new GameProfile("#C53415", "#E36E52", "#ef4928", "#922c17"),
            TournamentProfile = new GameProfile("#F49309", "#E9974F", "#f49309", "#955d0d"),
            Omaha6Profile = new GameProfile("#0BA695", "#15bab8", "#00ceb8", "#0d766b"),
            SitAndGoProfile = new GameProfile("#E0BE56", "#BB9931", "#e0be56", "#87712e"),

            TOUR_TXT = new string[] { "#aa9475", "#3cb30d", "#e54242", "#0bb4d2", "#707070", "76797E" },

            TOUR_STATE_GRADIENT = new string[][] {
                new string[] { "#867b6c", "#9f927f"},
                new string[] { "#51960d", "#64ae1c"},
                new string[] { "#c61e16", "#da332b" },
                new string[] { "#0a8ca8", "#0eb3c2" } , 
                new string[] { "#707070", "#707070" }, 
                new string[] { "76797E", "a5aab1" } 
            },
        }
    };
}
