/*
 * Builds a boards-by-pots table of long pairs from a result packet, where the row index is the
 * position in handList. For each hand and pot, Second sums the chip_hi and chip_lo returned in
 * that pot by every later hand, and First is Second plus this hand's own chip_lo. The table starts
 * at 3 by 9 and never shrinks; each load either enlarges it or zeroes it in place. The getters
 * return the stored value, or a fixed 1 or 0 for indexes past the table.
 */
using System;
using System.Linq;
using System.Text;
using RALVEREL;
public class PotReturnMatrix
{
    int _boardCount;
    int _potCount;
    RALVEREL.Pair<long, long>[,] _pairs;

    public void LoadFromResult(PokerPackets3.P_Result_INFO res)
    {
        // Taking Max with the current size keeps the old dimensions. For example, a 3 by 9 table
        // loaded with 2 hands of at most 4 pots stays 3 by 9, and row 2 and pots 4 to 8 simply
        // remain zero after the reset.
        int boardCount = Math.Max(_boardCount, res.handList.Count);
        // An empty handList makes this Max throw InvalidOperationException before the table is
        // touched.
        int potCount = Math.Max(_potCount, res.handList.Max(x => x.potReturnList.Count));

        if (boardCount != _boardCount || potCount != _potCount)
        {
            CreatePair(boardCount, potCount);
        }
        else
        {
            ResetPair();
        }

        for (var index = 0; index < res.handList.Count; ++index)
        {
            for (var potIndex = 0; potIndex < res.handList[index].potReturnList.Count; ++potIndex)
            {
                long eachPotThisTotal = res.handList[index].potReturnList[potIndex].returnChipList.Sum(x => x.chip_lo);
                
                long eachPotReveresTotal = 0;
                long eachPotweightReveresTotal = 0;
                // Only hands after this one are summed, so the last hand's Second is 0. Each later
                // hand needs at least potIndex + 1 pot entries, or the list indexer throws.
                for (var accumulateIndex = index + 1; accumulateIndex < res.handList.Count; ++accumulateIndex)
                {
                    eachPotReveresTotal += res.handList[accumulateIndex].potReturnList[potIndex].returnChipList.Sum(x => x.chip_hi);
                    eachPotweightReveresTotal += res.handList[accumulateIndex].potReturnList[potIndex].returnChipList.Sum(x => x.chip_lo);
                }

                // Example with one pot: hand 0 returns chip_lo 100, and hand 1 returns chip_hi 30
                // and chip_lo 20. Hand 0 gets Second 50 and First 150; hand 1 gets Second 0 and
                // First 20.
                _pairs[index, potIndex].First = (eachPotReveresTotal + eachPotweightReveresTotal + eachPotThisTotal);
                _pairs[index, potIndex].Second = (eachPotReveresTotal + eachPotweightReveresTotal);
            }
        }
    }

    public long GetFirst(int boardIndex, int potIndex)
    {
        // Only upper bounds are checked: an index past the table returns 1, while a negative index
        // reaches the array and throws IndexOutOfRangeException.
        if(_boardCount <= boardIndex || _potCount <= potIndex)
        {
            return 1;
        }

        return _pairs[boardIndex, potIndex].First;
    }

    /// <summary>
    /// GetSecondOrOneChecked, GetSecondOrOneAlt and GetSecondOrOneFallback behave the same way.
    /// </summary>
    public long GetSecondOrOne(int boardIndex, int potIndex)
    {
        if (_boardCount <= boardIndex || _potCount <= potIndex)
        {
            return 1;
        }

        return _pairs[boardIndex, potIndex].Second;
    }

    public override string ToString()
    {
        StringBuilder ret = new StringBuilder();
        // Output is transposed: one line per pot, holding a [First, Second] entry for each board.
        for (var potIndex = 0; potIndex < _potCount; ++potIndex)
        {
            for (var boardIndex = 0; boardIndex < _boardCount; ++boardIndex)
            {
                ret.Append(string.Format("[{0}, {1}] ", _pairs[boardIndex, potIndex].First, _pairs[boardIndex, potIndex].Second));
            }
            StringBuilderExtensions.AppendNewLines(ret, 1);
        }

        return ret.ToString();
    }

    public long GetFirstOrOne(int boardIndex, int potIndex)
    {
        if (_boardCount <= boardIndex || _potCount <= potIndex)
        {
            return 1;
        }

        return _pairs[boardIndex, potIndex].First;
    }

    void CreatePair(int boardCount, int potCount)
    {
        _boardCount = boardCount;
        _potCount = potCount;
        _pairs = new Pair<long, long>[boardCount, potCount];
        for (var index = 0; index < _boardCount; ++index)
        {
            for (var potIndex = 0; potIndex < _potCount; ++potIndex)
            {
                _pairs[index, potIndex] = new Pair<long, long>(0, 0);
            }
        }
    }

    public long GetSecondOrOneChecked(int boardIndex, int potIndex)
    {
        if (_boardCount <= boardIndex || _potCount <= potIndex)
        {
            return 1;
        }

        return _pairs[boardIndex, potIndex].Second;
    }

    /// <summary>
    /// Because the table already spans 3 by 9, indexes in that range read stored zeros rather than
    /// the 1 or 0 fallback, even before any load.
    /// </summary>
    public PotReturnMatrix()
    {
        CreatePair(3, 9);
    }

    void ResetPair()
    {
        for (var index = 0; index < _boardCount; ++index)
        {
            for (var potIndex = 0; potIndex < _potCount; ++potIndex)
            {
                _pairs[index, potIndex].First = 0;
                _pairs[index, potIndex].Second = 0;
            }
        }
    }

    public long GetSecondOrOneAlt(int boardCnt, int potCnt)
    {
        if (_boardCount <= boardCnt || _potCount <= potCnt)
        {
            return 1;
        }

        return _pairs[boardCnt, potCnt].Second;
    }

    public long GetFirstOrZero(int boardIndex, int potIndex)
    {
        if (_boardCount <= boardIndex || _potCount <= potIndex)
        {
            return 0;
        }

        return _pairs[boardIndex, potIndex].First;
    }

    public long GetSecondOrZero(int boardIndex, int potIndex)
    {
        if (_boardCount <= boardIndex || _potCount <= potIndex)
        {
            return 0;
        }

        return _pairs[boardIndex, potIndex].Second;
    }

    public long GetFirstOrOneChecked(int boardIndex, int potIndex)
    {
        if (_boardCount <= boardIndex || _potCount <= potIndex)
        {
            return 1;
        }

        return _pairs[boardIndex, potIndex].First;
    }

    public long GetSecondOrOneFallback(int boardIndex, int potIndex)
    {
        if (_boardCount <= boardIndex || _potCount <= potIndex)
        {
            return 1;
        }

        return _pairs[boardIndex, potIndex].Second;
    }

    public long GetSecondOrZeroFallback(int boardIndex, int potIndex)
    {
        if (_boardCount <= boardIndex || _potCount <= potIndex)
        {
            return 0;
        }

        return _pairs[boardIndex, potIndex].Second;
    }

    public long GetSecondOrZeroAlt(int boardIndex, int potIndex)
    {
        if (_boardCount <= boardIndex || _potCount <= potIndex)
        {
            return 0;
        }

        return _pairs[boardIndex, potIndex].Second;
    }

    public long GetFirstOrZeroAlt(int boardIndex, int potIndex)
    {
        if (_boardCount <= boardIndex || _potCount <= potIndex)
        {
            return 0;
        }

        return _pairs[boardIndex, potIndex].First;
    }
}
