/*
 * Fixed tables that turn an item kind into a small nullable code and turn such codes into integer
 * weights, levels, scores and tiers. Each Kind* method and Convert casts the int kind to ItemType
 * and answers for bucket, egg, cigar and punch, returning null for any other kind. Each
 * int-returning method switches on codes 0 to 3 and has its own results for null and for codes
 * outside that range. The two steps can be chained, e.g. BonusToWeight(KindToBonus(kind)).
 */
using System;
using System.Collections.Generic;

public class LookupTable2 : IConverter2<int, System.Nullable<int>>
{
	/// <summary>
	/// Holds the same codes that Convert yields for the four kinds.
	/// </summary>
	public int[] Items = new int[] {
		0,
		1,
		2,
		3
	};

	/// <summary>
	/// Holds the values that ConvertBack yields for codes 0 to 3.
	/// </summary>
	public int[] RawItems = new int[] {
		1,
		2,
		3,
		4
	};

	/// <summary>
	/// Null marks a kind with no mapping, matching the default branch of the Kind* methods.
	/// </summary>
	public Nullable<int> InvalidOutput
	{
		get
		{
			return null;
		}
	}

	public Nullable<int> KindToBonus(int kind)
	{
		// In an unchecked context the byte cast keeps only the low eight bits, so a kind of 256
		// plus n is treated like n.
		switch ((ItemType)(byte)kind)
		{
		case ItemType.bucket:
			return new Nullable<int>(0);
		case ItemType.egg:
			return new Nullable<int>(0);
		case ItemType.cigar:
			return new Nullable<int>(0);
		case ItemType.punch:
			return new Nullable<int>(6);
		default:
			return null;
		}
	}

	/// <summary>
	/// Null gives 0, code 2 gives 3, the other codes from 0 to 3 give 0, and anything else gives 1;
	/// e.g. punch's bonus of 6 lands on the fallback 1.
	/// </summary>
	public int BonusToWeight(Nullable<int> value)
	{
		if (value == null)
		{
			return 0;
		}
		if (value != null)
		{
			switch (value.GetValueOrDefault())
			{
			case 0:
				return 0;
			case 1:
				return 0;
			case 2:
				return 3;
			case 3:
				return 0;
			}
		}
		return 1;
	}

	public Nullable<int> KindToRate(int kind)
	{
		switch ((ItemType)(byte)kind)
		{
		case ItemType.bucket:
			return new Nullable<int>(1);
		case ItemType.egg:
			return new Nullable<int>(1);
		case ItemType.cigar:
			return new Nullable<int>(5);
		case ItemType.punch:
			return new Nullable<int>(0);
		default:
			return null;
		}
	}

	/// <summary>
	/// Unlike BonusToWeight, null gives 1 here; cigar's rate of 5 also falls through to 1, while
	/// egg's rate of 1 gives 3.
	/// </summary>
	public int RateToWeight(Nullable<int> value)
	{
		if (value == null)
		{
			return 1;
		}
		if (value != null)
		{
			switch (value.GetValueOrDefault())
			{
			case 0:
				return 0;
			case 1:
				return 3;
			case 2:
				return 1;
			case 3:
				return 1;
			}
		}
		return 1;
	}

	public Nullable<int> KindToDelay(int kind)
	{
		ItemType itemType = (ItemType)(byte)kind;
		switch (itemType)
		{
		case ItemType.bucket:
			return new Nullable<int>(0);
		case ItemType.egg:
			return new Nullable<int>(1);
		case ItemType.cigar:
			return new Nullable<int>(1);
		case ItemType.punch:
			return new Nullable<int>(6);
		default:
			return null;
		}
	}

	/// <summary>
	/// Null gives 1 but out-of-range codes give 0, so the two defaults differ.
	/// </summary>
	public int BonusToScore(Nullable<int> value)
	{
		if (value == null)
		{
			return 1;
		}
		if (value != null)
		{
			switch (value.GetValueOrDefault())
			{
			case 0:
				return 0;
			case 1:
				return 2;
			case 2:
				return 4;
			case 3:
				return 1;
			}
		}
		return 0;
	}

	public Nullable<int> KindToLevel(int kind)
	{
		switch ((ItemType)(byte)kind)
		{
		case ItemType.bucket:
			return new Nullable<int>(1);
		case ItemType.egg:
			return new Nullable<int>(1);
		case ItemType.cigar:
			return new Nullable<int>(2);
		case ItemType.punch:
			return new Nullable<int>(2);
		default:
			return null;
		}
	}

	public Nullable<int> KindToCount(int kind)
	{
		ItemType itemType = (ItemType)(byte)kind;
		switch (itemType)
		{
		case ItemType.bucket:
			return new Nullable<int>(0);
		case ItemType.egg:
			return new Nullable<int>(1);
		case ItemType.cigar:
			return new Nullable<int>(2);
		case ItemType.punch:
			return new Nullable<int>(8);
		default:
			return null;
		}
	}

	public Nullable<int> KindToCost(int kind)
	{
		switch ((ItemType)(byte)kind)
		{
		case ItemType.bucket:
			return new Nullable<int>(0);
		case ItemType.egg:
			return new Nullable<int>(0);
		case ItemType.cigar:
			return new Nullable<int>(6);
		case ItemType.punch:
			return new Nullable<int>(2);
		default:
			return null;
		}
	}

	public int ResolveWeight(Nullable<int> value)
	{
		if (value == null)
		{
			return 0;
		}
		if (value != null)
		{
			switch (value.GetValueOrDefault())
			{
			case 0:
				return 1;
			case 1:
				return 3;
			case 2:
				return 1;
			case 3:
				return 6;
			}
		}
		return 1;
	}

	/// <summary>
	/// Each code from 1 to 3 gives 3; code 0, null and unknown codes give 1.
	/// </summary>
	public int ResolveLevel(Nullable<int> value)
	{
		if (value == null)
		{
			return 1;
		}
		if (value != null)
		{
			switch (value.GetValueOrDefault())
			{
			case 0:
				return 1;
			case 1:
				return 3;
			case 2:
				return 3;
			case 3:
				return 3;
			}
		}
		return 1;
	}

	/// <summary>
	/// Reverses Convert shifted up by one, so bucket's 0 gives 1 and punch's 3 gives 4; null and
	/// unknown codes give 0.
	/// </summary>
	public int ConvertBack(Nullable<int> value)
	{
		if (value == null)
		{
			return 0;
		}
		if (value != null)
		{
			switch (value.GetValueOrDefault())
			{
			case 0:
				return 1;
			case 1:
				return 2;
			case 2:
				return 3;
			case 3:
				return 4;
			}
		}
		return 0;
	}

	/// <summary>
	/// Punch's tier of 5 lies outside 0 to 3 and resolves to 1, which is below cigar's tier 2,
	/// which resolves to 2.
	/// </summary>
	public int ResolveTier(Nullable<int> value)
	{
		if (value == null)
		{
			return 1;
		}
		if (value != null)
		{
			switch (value.GetValueOrDefault())
			{
			case 0:
				return 1;
			case 1:
				return 3;
			case 2:
				return 2;
			case 3:
				return 6;
			}
		}
		return 1;
	}

	public Nullable<int> KindToTier(int kind)
	{
		switch ((ItemType)(byte)kind)
		{
		case ItemType.bucket:
			return new Nullable<int>(1);
		case ItemType.egg:
			return new Nullable<int>(1);
		case ItemType.cigar:
			return new Nullable<int>(2);
		case ItemType.punch:
			return new Nullable<int>(5);
		default:
			return null;
		}
	}

	public Nullable<int> Convert(int kind)
	{
		switch ((ItemType)(byte)kind)
		{
		case ItemType.bucket:
			return new Nullable<int>(0);
		case ItemType.egg:
			return new Nullable<int>(1);
		case ItemType.cigar:
			return new Nullable<int>(2);
		case ItemType.punch:
			return new Nullable<int>(3);
		default:
			return null;
		}
	}

    /// <summary>
    /// Gives the same results as ResolveWeight for codes 0 to 3, but null gives 1 here instead of
    /// 0.
    /// </summary>
    public int ResolveSize( Nullable<int> value)
    {
        if (value == null)
        {
            return 1;
        }
        if (value != null)
        {
            switch (value.GetValueOrDefault())
            {
            case 0:
            {
                return 1;
            }

            case 1:
            {
                return 3;
            }

            case 2:
            {
                return 1;
            }

            case 3:
            {
                return 6;
            }
            }
        }
        return 1;
    }

    /// <summary>
    /// Code 1 scores 8, the highest here; null and unknown codes give 0.
    /// </summary>
    public int ResolveScore( Nullable<int> value)
    {
        if (value == null)
        {
            return 0;
        }
        if (value != null)
        {
            switch (value.GetValueOrDefault())
            {
            case 0:
            {
                return 1;
            }

            case 1:
            {
                return 8;
            }

            case 2:
            {
                return 4;
            }

            case 3:
            {
                return 1;
            }
            }
        }
        return 0;
    }

    /// <summary>
    /// This and DefaultSlot return the same null as InvalidOutput.
    /// </summary>
    public Nullable<int> DefaultValue()
    {
        return null;
    }

    public Nullable<int> DefaultSlot()
    {
        return null;
    }

    /// <summary>
    /// Null gives 0 but unknown codes give 1; code 3 gives 5.
    /// </summary>
    public int ResolveRank(Nullable<int> value)
    {
        if (value == null)
        {
            return 0;
        }
        if (value != null)
        {
            switch (value.GetValueOrDefault())
            {
            case 0:
            {
                return 1;
            }

            case 1:
            {
                return 2;
            }

            case 2:
            {
                return 4;
            }

            case 3:
            {
                return 5;
            }
            }
        }
        return 1;
    }
}
