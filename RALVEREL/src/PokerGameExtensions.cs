/// <summary>
/// Extension helpers that turn poker table types, game variants, session kinds and download states
/// into display data: localized labels, atlas sprites, theme colors, gradients, and related table
/// types. Table-type facts come from one static GameTypeCache built in the static constructor.
/// GetGameType indexes it, and the TableTypeId predicates for cash, MTT, SNG, Omaha, short-deck and
/// hi-lo read fields of the returned entry. Variant helpers switch directly on GameVariant2, and
/// the TableTypeId label and sprite helpers first resolve the variant through the cache. Text comes
/// from the LocalizationManager singleton's Translate. Sprites come from SpriteAtlasUGUIManager,
/// and every sprite getter returns null when that manager is not assigned.
/// </summary>
public static class PokerGameExtensions
{
	/// <summary>
	/// Shared lookup from TableTypeId to GameType2 entries. The static constructor creates and
	/// preloads it, so it is filled before any method here can read it.
	/// </summary>
	private static GameType2.GameTypeCache _table;

	public static string ColoredGameLabel(this GameVariant2 variant, GameSessionKind kind)
	{
		// The label and color both depend only on the variant and kind. Example: Holdem with
		// sng_game gives "<color=C>{label_sng}({label_game_nlh})</color>", where C is
		// GetThemeColor's text. Any other kind, including None2, gets the bare variant label.
		string text = variant.GetVariantGameLabel();
		string text2 = variant.GetThemeColor(kind);
		switch (kind)
		{
		case GameSessionKind.sng_game:
			return string.Format("<color={0}>{1}({2})</color>", text2, Singleton2<LocalizationManager>.Instance.Translate("label_sng"), text);
		case GameSessionKind.mtt_game:
			return string.Format("<color={0}>{1}({2})</color>", text2, Singleton2<LocalizationManager>.Instance.Translate("label_game_mtt"), text);
		default:
			return string.Format("<color={0}>{1}</color>", text2, text);
		}
	}

	/// <summary>
	/// This is the only reader of _table, so every cache-backed helper below goes through it. A
	/// tableType missing from the cache behaves however the cache indexer handles it.
	/// </summary>
	private static GameType2 GetGameType(this TableTypeId tableType)
	{
		return _table[tableType];
	}

	public static TableTypeFilter GetFilterType(this TableTypeId tableType)
	{
		// Filter type is read straight from the cached entry, not derived from the variant.
		return tableType.GetGameType().FilterType;
	}

	/// <summary>
	/// Holdem, four- and five-card Omaha, and SixPlusHo count as standard. Six-card Omaha and every
	/// hi-lo variant do not. This set differs from IsHoldemLikeVariant, which excludes Omaha5.
	/// </summary>
	public static bool IsStandardVariant(this GameVariant2 variant)
	{
		switch (variant)
		{
		case GameVariant2.Holdem:
		case GameVariant2.Omaha4:
		case GameVariant2.Omaha5:
		case GameVariant2.SixPlusHo:
			return true;
		default:
			return false;
		}
	}

	public static bool IsOmahaCashGame(this TableTypeId tableType)
	{
		// Needs both an omaha Category and a TourType of None2, which costs two cache lookups.
		return tableType.IsOmahaTable() && tableType.IsCashTable();
	}

	public static UnityEngine.Sprite GetTableLabelSprite(this TableTypeId tableType)
	{
		// Callers must handle null, since the sprite cannot be fetched before the atlas manager
		// exists.
		if (!RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.IsAssigned())
		{
			return null;
		}
		// Tour kind outranks the variant. SNG and MTT tables get their kind's label whatever the
		// game. None2 and any other kind fall out of this if-block into the variant switch below.
		GameSessionKind kind = tableType.GetTourKind();
		if (kind != GameSessionKind.sng_game)
		{
			if (kind == GameSessionKind.mtt_game)
			{
				return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_list_label_MTT");
			}
		}
		else
		{
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_list_label_SNG");
		}
		// Each hi-lo variant shares its sprite with the matching plain Omaha. Any unlisted variant
		// falls back to the NLH label name.
		switch (tableType.GetVariant())
		{
		case GameVariant2.Holdem:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_list_label_NLH");
		case GameVariant2.Omaha4:
		case GameVariant2.Omaha4HL:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_list_label_PLO");
		case GameVariant2.Omaha5:
		case GameVariant2.Omaha5HL:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_list_label_5PLO");
		case GameVariant2.SixPlusHo:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_list_label_6plus");
		case GameVariant2.Omaha6:
		case GameVariant2.Omaha6HL:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_list_label_6PLO");
		default:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_list_label_NLH");
		}
	}

	public static bool IsStandardTable(this TableTypeId tableType)
	{
		// Resolves the variant through the cache, then applies the variant-level standard check.
		return tableType.GetVariant().IsStandardVariant();
	}

	public static bool IsOmahaTournament(this TableTypeId tableType)
	{
		// Only Omaha MTT tables match. Omaha SNG tables are covered by IsOmahaSitAndGo instead.
		return tableType.IsOmahaTable() && tableType.IsMttTable();
	}

	public static string GetVariantLimitLabel(this GameVariant2 variant)
	{
		// Unlisted variants give an empty string rather than a key, so callers may get blank text.
		switch (variant)
		{
		case GameVariant2.Holdem:
			return Singleton2<LocalizationManager>.Instance.Translate("label_nlh_no_limit");
		case GameVariant2.Omaha4:
			return Singleton2<LocalizationManager>.Instance.Translate("label_plo_pot_limit");
		case GameVariant2.Omaha5:
			return Singleton2<LocalizationManager>.Instance.Translate("label_5plo_pot_limit");
		case GameVariant2.Omaha6:
			return Singleton2<LocalizationManager>.Instance.Translate("label_6plo_pot_limit");
		case GameVariant2.Omaha4HL:
			return Singleton2<LocalizationManager>.Instance.Translate("label_plo_hi_lo_pot_limit");
		case GameVariant2.Omaha5HL:
			return Singleton2<LocalizationManager>.Instance.Translate("label_5plo_hi_lo_pot_limit");
		case GameVariant2.Omaha6HL:
			return Singleton2<LocalizationManager>.Instance.Translate("label_6plo_hi_lo_pot_limit");
		case GameVariant2.SixPlusHo:
			// SixPlusHo reuses the short-deck MTT key here, even for cash tables.
			return Singleton2<LocalizationManager>.Instance.Translate("label_short_deck_mtt");
		default:
			return string.Empty;
		}
	}

	public static string GetTableColor(this TableTypeId tableType)
	{
		// Variant and tour kind both come from the same cached entry. For a given table this
		// yields the same color ColoredGameLabel would use.
		return tableType.GetVariant().GetThemeColor(tableType.GetTourKind());
	}

	public static TableTypeId[] ArrCommonRingSiNo
	{
		get
		{
			// Each get builds a new five-element array, so callers may change it without affecting
			// others. It holds the base cash types only, with no hi-lo ring types.
			return new TableTypeId[5]
			{
				TableTypeId.HO_RING,
				TableTypeId.OM4_RING,
				TableTypeId.OM5_RING,
				TableTypeId.OM6_RING,
				TableTypeId.SHO_RING
			};
		}
	}

	public static bool IsTournamentKind(this GameSessionKind kind)
	{
		// Any value other than None2 counts as a tournament. This is the opposite of the test
		// IsCashTable applies to cached entries.
		return kind != GameSessionKind.None2;
	}

	public static bool IsHoldemLikeVariant(this GameVariant2 variant)
	{
		// Only Holdem, Omaha4 and SixPlusHo match. Omaha4HL and the five- and six-card variants do
		// not.
		switch (variant)
		{
		case GameVariant2.Holdem:
		case GameVariant2.Omaha4:
		case GameVariant2.SixPlusHo:
			return true;
		default:
			return false;
		}
	}

	public static string GetVariantShortLabel(this TableTypeId tableType)
	{
		// Only the variant is consulted, so the cash, SNG and MTT tables of one game all get the
		// same short label.
		switch (tableType.GetVariant())
		{
		case GameVariant2.Holdem:
			return Singleton2<LocalizationManager>.Instance.Translate("label_nlh");
		case GameVariant2.Omaha4:
			return Singleton2<LocalizationManager>.Instance.Translate("label_plo");
		case GameVariant2.Omaha5:
			return Singleton2<LocalizationManager>.Instance.Translate("label_5plo");
		case GameVariant2.SixPlusHo:
			return Singleton2<LocalizationManager>.Instance.Translate("label_short_deck");
		case GameVariant2.Omaha6:
			return Singleton2<LocalizationManager>.Instance.Translate("label_game_list_plo6");
		case GameVariant2.Omaha4HL:
			return Singleton2<LocalizationManager>.Instance.Translate("label_game_list_plo_hi_lo");
		case GameVariant2.Omaha5HL:
			return Singleton2<LocalizationManager>.Instance.Translate("label_game_list_plo5_hi_lo");
		case GameVariant2.Omaha6HL:
			return Singleton2<LocalizationManager>.Instance.Translate("label_game_list_plo6_hi_lo");
		default:
			return string.Empty;
		}
	}

	public static string GetTourFilterLabel(this FilterKind filterKind)
	{
		// Any filter kind other than mtt or sng, whatever its value, reads as "all".
		switch (filterKind)
		{
		case FilterKind.mtt:
			return Singleton2<LocalizationManager>.Instance.Translate("label_game_mtt");
		case FilterKind.sng:
			return Singleton2<LocalizationManager>.Instance.Translate("label_sng");
		default:
			return Singleton2<LocalizationManager>.Instance.Translate("label_all");
		}
	}

	public static string GetTableTypeLabel(this TableTypeId tableType, bool useListLabel = true)
	{
		// Tournaments are labeled by kind alone, and cash tables (None2) by variant. useListLabel
		// only affects the three hi-lo variants. Example: an Omaha5HL cash table with useListLabel
		// false translates "label_game_plo5_hi_lo".
		switch (tableType.GetTourKind())
		{
		case GameSessionKind.mtt_game:
			return Singleton2<LocalizationManager>.Instance.Translate("label_mtt");
		case GameSessionKind.sng_game:
			return Singleton2<LocalizationManager>.Instance.Translate("label_sng");
		// Tour kinds other than mtt, sng and None2 give an empty string. The default arm sitting
		// before the None2 case does not change how cases match.
		default:
			return string.Empty;
		case GameSessionKind.None2:
			switch (tableType.GetVariant())
			{
			case GameVariant2.Holdem:
				return Singleton2<LocalizationManager>.Instance.Translate("label_nlh");
			case GameVariant2.Omaha4:
				return Singleton2<LocalizationManager>.Instance.Translate("label_plo");
			case GameVariant2.Omaha5:
				return Singleton2<LocalizationManager>.Instance.Translate("label_5plo");
			case GameVariant2.SixPlusHo:
				return Singleton2<LocalizationManager>.Instance.Translate("label_short_deck");
			case GameVariant2.Omaha6:
				return Singleton2<LocalizationManager>.Instance.Translate("label_game_list_plo6");
			case GameVariant2.Omaha4HL:
				return Singleton2<LocalizationManager>.Instance.Translate(useListLabel ? "label_game_list_plo_hi_lo" : "label_game_plo_hi_lo");
			case GameVariant2.Omaha5HL:
				return Singleton2<LocalizationManager>.Instance.Translate(useListLabel ? "label_game_list_plo5_hi_lo" : "label_game_plo5_hi_lo");
			case GameVariant2.Omaha6HL:
				return Singleton2<LocalizationManager>.Instance.Translate(useListLabel ? "label_game_list_plo6_hi_lo" : "label_game_plo6_hi_lo");
			default:
				return string.Empty;
			}
		}
	}

	public static bool IsMttTable(this TableTypeId tableType)
	{
		// An MTT table is one whose cached TourType is mtt_game.
		return tableType.GetGameType().TourType == GameSessionKind.mtt_game;
	}

	public static bool IsOmahaTable(this TableTypeId tableType)
	{
		// Relies on the cached Category rather than the IsOmahaVariant switch. Whether hi-lo
		// tables count therefore depends on the cache entries.
		return tableType.GetGameType().Category == PokerVariant.omaha;
	}

	public static string GetLobbyFilterLabel(this GameCategory2 category)
	{
		// Tournament2 uses "label_mtt", while GetTourFilterLabel uses "label_game_mtt" for its MTT
		// filter.
		switch (category)
		{
		case GameCategory2.NoLimitHoldem:
			return Singleton2<LocalizationManager>.Instance.Translate("label_nlh");
		case GameCategory2.PotLimitOmaha:
			return Singleton2<LocalizationManager>.Instance.Translate("label_plo");
		case GameCategory2.Tournament2:
			return Singleton2<LocalizationManager>.Instance.Translate("label_mtt");
		case GameCategory2.ShortDeck:
			return Singleton2<LocalizationManager>.Instance.Translate("label_short_deck");
		case GameCategory2.SitAndGo:
			return Singleton2<LocalizationManager>.Instance.Translate("label_sng");
		case GameCategory2.All2:
			return Singleton2<LocalizationManager>.Instance.Translate("label_all");
		default:
			return string.Empty;
		}
	}

	public static GameSessionKind GetTourKind(this TableTypeId tableType)
	{
		// The label, sprite and color helpers use this to decide between the tournament and cash
		// paths.
		return tableType.GetGameType().TourType;
	}

	public static bool IsShortDeckTable(this TableTypeId tableType)
	{
		// Short deck is identified by a cached Category of sixPlusHo.
		return tableType.GetGameType().Category == PokerVariant.sixPlusHo;
	}

	public static TableTypeId ToSitAndGoTable(this TableTypeId tableType)
	{
		// Maps each game's ring and MTT types to that game's SNG type, and returns SNG types
		// unchanged. Example: OM5HL_RING gives OM5HL_SNG. Anything else, such as TOUR_MTT or none,
		// gives TableTypeId.none, so callers should check for none.
		switch (tableType)
		{
		case TableTypeId.HO_RING:
		case TableTypeId.HO_MTT:
			return TableTypeId.HO_SNG;
		case TableTypeId.OM4_RING:
		case TableTypeId.OM4_MTT:
			return TableTypeId.OM4_SNG;
		case TableTypeId.OM5_RING:
		case TableTypeId.OM5_MTT:
			return TableTypeId.OM5_SNG;
		case TableTypeId.SHO_RING:
		case TableTypeId.SHO_MTT:
			return TableTypeId.SHO_SNG;
		case TableTypeId.OM6_RING:
		case TableTypeId.OM6_MTT:
			return TableTypeId.OM6_SNG;
		case TableTypeId.OM4HL_RING:
		case TableTypeId.OM4HL_MTT:
			return TableTypeId.OM4HL_SNG;
		case TableTypeId.OM5HL_RING:
		case TableTypeId.OM5HL_MTT:
			return TableTypeId.OM5HL_SNG;
		case TableTypeId.OM6HL_RING:
		case TableTypeId.OM6HL_MTT:
			return TableTypeId.OM6HL_SNG;
		case TableTypeId.HO_SNG:
		case TableTypeId.OM4_SNG:
		case TableTypeId.OM5_SNG:
		case TableTypeId.SHO_SNG:
		case TableTypeId.OM6_SNG:
		case TableTypeId.OM4HL_SNG:
		case TableTypeId.OM5HL_SNG:
		case TableTypeId.OM6HL_SNG:
			return tableType;
		default:
			return TableTypeId.none;
		}
	}

	public static MPUIKIT.GradientEffect GetStatusGradient(this DownloadStatus status)
	{
		// Delegates to the shared color asset's game-state gradient for this status.
		return ColorPalettes.SOColor.GetGameStateGradient(status);
	}

	public static bool IsSixCardVariant(this GameVariant2 variant)
	{
		// True for exactly the two variants that GetCardCountMode maps to SixCard.
		if (variant == GameVariant2.Omaha6 || variant == GameVariant2.Omaha6HL)
		{
			return true;
		}
		return false;
	}

	public static bool IsHiLoTable(this TableTypeId tableType)
	{
		// The hi-lo flag is taken from the cached entry.
		return tableType.GetGameType().IsHiLo;
	}

	public static string GetTableGameName(this TableTypeId tableType)
	{
		// Gives the variant's full game label. JoinGameNames uses it for each list entry.
		return tableType.GetVariant().GetVariantGameLabel();
	}

	public static GameVariant2 GetVariant(this TableTypeId tableType)
	{
		// Reads the cached Game field. Most TableTypeId label and sprite helpers route through
		// here.
		return tableType.GetGameType().Game;
	}

	public static string GetThemeColor(this GameVariant2 variant, GameSessionKind kind)
	{
		// Resolves the palette profile for this variant and kind with both flags set to true, and
		// returns its COMMON_TEXT. ColoredGameLabel inserts that text as-is into a color tag.
		return ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.ResolveProfile(variant, kind, true, true).COMMON_TEXT;
	}

	/// <summary>
	/// Runs once, before the class is first used. PreloadMissingTypes is called on the new cache
	/// before any lookup can reach it.
	/// </summary>
	static PokerGameExtensions()
	{
		_table = new GameType2.GameTypeCache();
		_table.PreloadMissingTypes();
	}

	public static UnityEngine.Color ToUnityColor(this RALVEREL.ColorTableObject.EtcColorType colorType)
	{
		// Delegates to the shared color asset for the extra color of this type.
		return ColorPalettes.SOColor.GetEtcColor(colorType);
	}

	public static TableTypeId ToTournamentTable(this TableTypeId tableType)
	{
		// Mirrors ToSitAndGoTable: ring and SNG types map to their game's MTT type, and MTT types
		// return unchanged. Example: OM4_SNG gives OM4_MTT, and converting that back gives OM4_SNG
		// again. Unlisted values give none.
		switch (tableType)
		{
		case TableTypeId.HO_RING:
		case TableTypeId.HO_SNG:
			return TableTypeId.HO_MTT;
		case TableTypeId.OM4_RING:
		case TableTypeId.OM4_SNG:
			return TableTypeId.OM4_MTT;
		case TableTypeId.OM5_RING:
		case TableTypeId.OM5_SNG:
			return TableTypeId.OM5_MTT;
		case TableTypeId.SHO_RING:
		case TableTypeId.SHO_SNG:
			return TableTypeId.SHO_MTT;
		case TableTypeId.OM6_RING:
		case TableTypeId.OM6_SNG:
			return TableTypeId.OM6_MTT;
		case TableTypeId.OM4HL_RING:
		case TableTypeId.OM4HL_SNG:
			return TableTypeId.OM4HL_MTT;
		case TableTypeId.OM5HL_RING:
		case TableTypeId.OM5HL_SNG:
			return TableTypeId.OM5HL_MTT;
		case TableTypeId.OM6HL_RING:
		case TableTypeId.OM6HL_SNG:
			return TableTypeId.OM6HL_MTT;
		case TableTypeId.HO_MTT:
		case TableTypeId.OM4_MTT:
		case TableTypeId.OM5_MTT:
		case TableTypeId.SHO_MTT:
		case TableTypeId.OM6_MTT:
		case TableTypeId.OM4HL_MTT:
		case TableTypeId.OM5HL_MTT:
		case TableTypeId.OM6HL_MTT:
			return tableType;
		default:
			return TableTypeId.none;
		}
	}

	public static string GetTourKindLabel(this GameSessionKind kind)
	{
		// Uses the same keys as ColoredGameLabel's tournament prefixes. None2 and any other kind
		// give an empty string.
		return kind switch
		{
			GameSessionKind.mtt_game => Singleton2<LocalizationManager>.Instance.Translate("label_game_mtt"), 
			GameSessionKind.sng_game => Singleton2<LocalizationManager>.Instance.Translate("label_sng"), 
			_ => string.Empty, 
		};
	}

	public static bool IsOmahaSitAndGo(this TableTypeId tableType)
	{
		// Needs an omaha Category and a TourType of sng_game.
		return tableType.IsOmahaTable() && tableType.IsSngTable();
	}

	public static bool IsOmahaVariant(this GameVariant2 variant)
	{
		// Covers all six Omaha variants, hi-lo included. It is the variant-level counterpart of
		// IsOmahaTable.
		switch (variant)
		{
		case GameVariant2.Omaha4:
		case GameVariant2.Omaha5:
		case GameVariant2.Omaha6:
		case GameVariant2.Omaha4HL:
		case GameVariant2.Omaha5HL:
		case GameVariant2.Omaha6HL:
			return true;
		default:
			return false;
		}
	}

	public static TableTypeId[] ArrCommonTourSiNo
	{
		get
		{
			// A new two-element array of the generic tournament types on every get.
			return new TableTypeId[2]
			{
				TableTypeId.TOUR_MTT,
				TableTypeId.TOUR_SNG
			};
		}
	}

	public static MPUIKIT.GradientEffect GetColorTableGradient(this RALVEREL.ColorTableObject.EtcStateType stateType)
	{
		// Delegates to the shared color asset's gradient for this state.
		return ColorPalettes.SOColor.GetEtcStateGradient(stateType);
	}

	public static bool IsHiLoVariant(this GameVariant2 variant)
	{
		// Only the three hi-lo Omaha variants match.
		switch (variant)
		{
		case GameVariant2.Omaha4HL:
		case GameVariant2.Omaha5HL:
		case GameVariant2.Omaha6HL:
			return true;
		default:
			return false;
		}
	}

	public static UnityEngine.Sprite GetGameLabelSprite(this TableTypeId tableType)
	{
		// Unlike GetTableLabelSprite, this ignores tour kind, so SNG and MTT tables still get
		// their game's sprite.
		if (!RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.IsAssigned())
		{
			return null;
		}
		switch (tableType.GetVariant())
		{
		case GameVariant2.Holdem:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_img_gamelabel_s_NLH_Re");
		case GameVariant2.Omaha4:
		case GameVariant2.Omaha4HL:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_img_gamelabel_s_PLO_Re");
		case GameVariant2.Omaha5:
		case GameVariant2.Omaha5HL:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_img_gamelabel_s_PLO5");
		case GameVariant2.SixPlusHo:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_img_gamelabel_s_6plus_Re");
		case GameVariant2.Omaha6:
		case GameVariant2.Omaha6HL:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_img_gamelabel_s_PLO6");
		default:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_img_gamelabel_s_NLH_Re");
		}
	}

	public static UnityEngine.Sprite GetSliderGradientSprite(this TableTypeId tableType)
	{
		if (!RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.IsAssigned())
		{
			return null;
		}
		// Slider gradients exist only for cash tables. A null result can mean either no atlas
		// manager or a tournament or SNG table.
		if (tableType.IsTournamentOrSng())
		{
			return null;
		}
		switch (tableType.GetVariant())
		{
		case GameVariant2.Holdem:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_Slider_Gradient_NLH");
		case GameVariant2.Omaha4:
		case GameVariant2.Omaha4HL:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_Slider_Gradient_PLO");
		case GameVariant2.Omaha5:
		case GameVariant2.Omaha5HL:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_Slider_Gradient_5PLO");
		case GameVariant2.SixPlusHo:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_Slider_Gradient_6plus");
		case GameVariant2.Omaha6:
		case GameVariant2.Omaha6HL:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_Slider_Gradient_6PLO");
		default:
			return RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_n_Slider_Gradient_NLH");
		}
	}

	public static DeckType GetCardCountMode(this GameVariant2 variant)
	{
		// Example: Omaha5HL maps to FiveCard and Omaha6 to SixCard. Holdem, Omaha4, Omaha4HL and
		// SixPlusHo all fall to Default.
		return variant switch
		{
			GameVariant2.Omaha5 => DeckType.FiveCard, 
			GameVariant2.Omaha5HL => DeckType.FiveCard, 
			GameVariant2.Omaha6 => DeckType.SixCard, 
			GameVariant2.Omaha6HL => DeckType.SixCard, 
			_ => DeckType.Default, 
		};
	}

	public static bool IsHoldemTable(this TableTypeId tableType)
	{
		// A holdem table is one whose cached Category is holdem.
		return tableType.GetGameType().Category == PokerVariant.holdem;
	}

	public static string GetHandHistoryFilterLabel(this TableTypeId tableType)
	{
		// Keyed on the exact table type. SHO_RING reuses the plain short-deck label. SNG types and
		// any other value give an empty string.
		return tableType switch
		{
			TableTypeId.HO_RING => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_nlh"), 
			TableTypeId.HO_MTT => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_mtt_nlh"), 
			TableTypeId.OM4_RING => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_plo"), 
			TableTypeId.OM4HL_RING => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_plo_hi_lo"), 
			TableTypeId.OM4_MTT => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_mtt_plo"), 
			TableTypeId.OM4HL_MTT => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_mtt_plo_hi_lo"), 
			TableTypeId.OM5_RING => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_5plo"), 
			TableTypeId.OM5HL_RING => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_5plo_hi_lo"), 
			TableTypeId.OM5_MTT => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_mtt_5plo"), 
			TableTypeId.OM5HL_MTT => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_mtt_5plo_hi_lo"), 
			TableTypeId.OM6_RING => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_6plo"), 
			TableTypeId.OM6HL_RING => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_6plo_hi_lo"), 
			TableTypeId.OM6_MTT => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_mtt_6plo"), 
			TableTypeId.OM6HL_MTT => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_mtt_6plo_hi_lo"), 
			TableTypeId.SHO_RING => Singleton2<LocalizationManager>.Instance.Translate("label_short_deck"), 
			TableTypeId.SHO_MTT => Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_mtt_6+"), 
			_ => string.Empty, 
		};
	}

	public static bool IsSngTable(this TableTypeId tableType)
	{
		// An SNG table is one whose cached TourType is sng_game.
		return tableType.GetGameType().TourType == GameSessionKind.sng_game;
	}

	public static string JoinGameNames(System.Collections.Generic.List<TableTypeId> tableTypes)
	{
		// The list must be non-null, since Count is read first. An empty list, or one the data
		// manager judges to cover all leaderboard types, collapses to the single "all" label.
		if (tableTypes.Count == 0 || RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.IsAllLeaderBoardGameTypes(tableTypes))
		{
			return Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_game_filter_all");
		}
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		for (int i = 0; i < tableTypes.Count; i++)
		{
			string text = tableTypes[i].GetTableGameName();
			// Types whose variant has no label give a blank name and are skipped. Example:
			// [HO_RING, OM4_MTT] gives "{label_game_nlh}, {label_game_plo}". Repeated variants
			// appear repeatedly.
			if (!string.IsNullOrWhiteSpace(text))
			{
				if (i != 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append(text);
			}
		}
		return stringBuilder.ToString();
	}

	public static bool IsCashTable(this TableTypeId tableType)
	{
		// Cash means the cached TourType is None2.
		return tableType.GetGameType().TourType == GameSessionKind.None2;
	}

	public static MPUIKIT.GradientEffect GetTableGradient(this TableTypeId tableType)
	{
		// Delegates to the shared color asset's gradient for this table type.
		return ColorPalettes.SOColor.GetGameLabelGradient(tableType);
	}

	public static bool IsTournamentOrSng(this TableTypeId tableType)
	{
		// True for MTT or SNG. GetSliderGradientSprite uses this to return null for those tables.
		return tableType.IsMttTable() || tableType.IsSngTable();
	}

	public static string GetGameStatusLabel(this DownloadStatus status)
	{
		string result;
		// Only ready and progress have their own keys. Every other status, including unlisted
		// values, reads as ended.
		switch (status)
		{
		case DownloadStatus.ready:
			result = Singleton2<LocalizationManager>.Instance.Translate("label_ready");
			break;
		case DownloadStatus.progress:
			result = Singleton2<LocalizationManager>.Instance.Translate("label_status_progress");
			break;
		default:
			result = Singleton2<LocalizationManager>.Instance.Translate("label_status_ended");
			break;
		}
		return result;
	}

	public static string GetVariantGameLabel(this GameVariant2 variant)
	{
		// This is the central full-name label that ColoredGameLabel and GetTableGameName build on.
		// Unlisted variants give an empty string.
		return variant switch
		{
			GameVariant2.Holdem => Singleton2<LocalizationManager>.Instance.Translate("label_game_nlh"), 
			GameVariant2.Omaha4 => Singleton2<LocalizationManager>.Instance.Translate("label_game_plo"), 
			GameVariant2.Omaha5 => Singleton2<LocalizationManager>.Instance.Translate("label_game_5plo"), 
			GameVariant2.SixPlusHo => Singleton2<LocalizationManager>.Instance.Translate("label_short_deck"), 
			GameVariant2.Omaha6 => Singleton2<LocalizationManager>.Instance.Translate("label_game_plo6"), 
			GameVariant2.Omaha4HL => Singleton2<LocalizationManager>.Instance.Translate("label_game_plo_hi_lo"), 
			GameVariant2.Omaha5HL => Singleton2<LocalizationManager>.Instance.Translate("label_game_plo5_hi_lo"), 
			GameVariant2.Omaha6HL => Singleton2<LocalizationManager>.Instance.Translate("label_game_plo6_hi_lo"), 
			_ => string.Empty, 
		};
	}

	public static bool IsHoldemLikeTable(this TableTypeId tableType)
	{
		// Resolves the variant through the cache, then applies IsHoldemLikeVariant.
		return tableType.GetVariant().IsHoldemLikeVariant();
	}
}
