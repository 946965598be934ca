/*
 * Holds a chip amount together with its tour flag, club number, bet amount and display mode, and
 * turns it into label text through NumberFormatting.FormatStackLabel.
 */
using UnityEngine.UI;

public class ClubChipInfo : ITextFormatter
{
	public static TextValueResolver Empty = new TextValueResolver();

	public bool IsTour { get; set; }

	public long Chips { get; set; }

	public int ClubNo { get; set; } = -1;

	public ClubChipInfo()
	{
	}

	/// <summary>
	/// This constructor leaves DisplayMode at its default value; SetValues sets it as well and
	/// defaults it to BlindMode.Auto.
	/// </summary>
	public ClubChipInfo(bool is_tour, int clubNo, long _BB, long _Chips)
	{
		IsTour = is_tour;
		ClubNo = clubNo;
		BetAmount = _BB;
		Chips = _Chips;
	}

	public string FormatText(Text view, bool upper_case, bool plusminus = false)
	{
		// With plusminus the sign is written here and only the magnitude is formatted. For
		// example, Chips -500 gives "-" plus the label for 500, and 0 gets "+".
		if (plusminus)
		{
			if (0 <= Chips)
			{
				return "+" + NumberFormatting.FormatStackLabel( IsTour, ClubNo, BetAmount, Chips, view, upper_case, DisplayMode);
			}
			else
			{
				return "-" + NumberFormatting.FormatStackLabel( IsTour, ClubNo, BetAmount, -Chips, view, upper_case, DisplayMode);
			}
		}
		else
		{
			return NumberFormatting.FormatStackLabel( IsTour, ClubNo, BetAmount, Chips, view, upper_case, DisplayMode);
		}
	}

    public long BetAmount { get; set; }

    public BlindMode DisplayMode { get; set; }
    public void SetValues(bool is_tour, int clubNo, long _BB, long _Chips, BlindMode displayMode = BlindMode.Auto)
	{
		IsTour = is_tour;
		ClubNo = clubNo;
		BetAmount = _BB;
		Chips = _Chips;

		DisplayMode = displayMode;
	}
}
