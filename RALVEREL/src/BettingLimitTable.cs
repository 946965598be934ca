/// <summary>
/// Static lookup of table limits, seat counts and chip caps keyed by game variant and session kind.
/// Most getters ignore both arguments and return a fixed number. The two seat-count methods first
/// split tournament kinds (mtt_game, sng_game) from all other sessions, then choose by variant.
/// Omaha4 and Omaha4HL fall to the default inside tournaments, so they get 9 seats in both methods.
/// Outside tournaments the two methods can disagree: Omaha4 gets 6 from GetMaxPlayersByVariant but
/// 8 from GetMaxPlayersForSide.
/// </summary>
public static class BettingLimitTable
{
	public static int GetFlatLimitLow(GameVariant2 variant, GameSessionKind sessionKind)
	{
		return 30;
	}

	public static int GetMaxPlayersByVariant(GameVariant2 variant, GameSessionKind sessionKind)
	{
		// Tournament sessions give the five listed Omaha-type variants 6 seats and every other
		// variant 9.
		if (sessionKind == GameSessionKind.mtt_game || sessionKind == GameSessionKind.sng_game)
		{
			switch (variant)
			{
				case GameVariant2.Omaha5:
				case GameVariant2.Omaha6:
				case GameVariant2.Omaha5HL:
				case GameVariant2.Omaha6HL:
				case GameVariant2.SixPlusHo:
					return 6;
				default:
					return 9;
			}
		}
		// Outside tournaments, only the 6-card variants drop to 5 seats; Omaha5 and every unlisted
		// variant get 6.
		switch (variant)
		{
			case GameVariant2.Omaha6:
			case GameVariant2.Omaha6HL:
			case GameVariant2.SixPlusHo:
				return 5;
			default:
				return 6;
		}
	}

	public static int GetFlatLimitMid(GameVariant2 variant, GameSessionKind sessionKind)
	{
		return 15;
	}

	public static int GetDefaultLimit()
	{
		return 10;
	}

	public static int GetMaxPlayersForSide(GameVariant2 variant, GameSessionKind sessionKind)
	{
		// Inside tournaments the 5-card Omaha variants get 7 here, while GetMaxPlayersByVariant
		// gives them 6.
		if (sessionKind == GameSessionKind.mtt_game || sessionKind == GameSessionKind.sng_game)
		{
			switch (variant)
			{
				case GameVariant2.Omaha5:
				case GameVariant2.Omaha5HL:
					return 7;
				case GameVariant2.Omaha6:
				case GameVariant2.Omaha6HL:
					return 6;
				case GameVariant2.SixPlusHo:
					return 6;
				default:
					return 9;
			}
		}
		switch (variant)
		{
			case GameVariant2.Omaha4:
			case GameVariant2.Omaha4HL:
				return 8;
			case GameVariant2.Omaha5:
			case GameVariant2.Omaha5HL:
				return 6;
			case GameVariant2.Omaha6:
			case GameVariant2.Omaha6HL:
				return 5;
			case GameVariant2.SixPlusHo:
				return 6;
			default:
				return 9;
		}
	}

	public static int GetChipCapSmall(GameVariant2 variant, GameSessionKind sessionKind)
	{
		return 1000;
	}

	public static int GetChipCapMedium(GameVariant2 variant, GameSessionKind sessionKind)
	{
		return 1000;
	}

	public static int GetChipCapLarge(GameVariant2 variant, GameSessionKind sessionKind)
	{
		return 9000;
	}

	public static int GetFlatLimitHigh(GameVariant2 variant, GameSessionKind sessionKind)
	{
		return 30;
	}

	public static int GetFlatLimitMax(GameVariant2 variant, GameSessionKind sessionKind)
	{
		return 30;
	}
}
