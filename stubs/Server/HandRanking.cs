// Stand-in for the game server's hand ranking: the best five of a player's hole cards and the board, by the game's
// HandRank classes, with a score that orders any two hands (the client only shows the ranks the server sends).
using System.Collections.Generic;
using System.Linq;

namespace Server
{
    public class RankedHand
    {
        public HandRank rank = HandRank.CX_PKHAND_NONE;
        // Class first, then the ranks that break ties, one hex digit each: a higher score is the better hand.
        public long score;
        // The five cards, as indexes into the hole cards then the board (P_CardHand.CardPos).
        public List<byte> positions = new List<byte>();
    }

    public static class HandRanking
    {
        private static readonly HandRank[] Classes =
        {
            HandRank.CX_PKHAND_NONE, HandRank.CX_PKHAND_ONEPAIR, HandRank.CX_PKHAND_TWOPAIR, HandRank.CX_PKHAND_THREECARD,
            HandRank.CX_PKHAND_STRAIGHT, HandRank.CX_PKHAND_FLUSH, HandRank.CX_PKHAND_FULLHOUSE, HandRank.CX_PKHAND_FOURCARD,
            HandRank.CX_PKHAND_STRAIGHTFLUSH,
        };

        // A card's value is suit * 13 + rank, rank 0 the ace (CardExtensions); here 2..14, the ace high.
        public static int Rank(ushort card_)
        {
            int r = card_ % 13;
            return 0 == r ? 14 : r + 1;
        }

        public static int Suit(ushort card_)
        {
            return card_ % 52 / 13;
        }

        // A card as a reader writes it (As, Td, 2c).
        public static string Name(ushort card_)
        {
            return "23456789TJQKA"[Rank(card_) - 2] + "cdhs".Substring(Suit(card_), 1);
        }

        public static string Names(IEnumerable<ushort> cards_)
        {
            return string.Join(" ", cards_.Select(Name));
        }

        /// <summary>
        /// The best hand of five from hole_ and board_ (any five of them, as in hold'em).
        /// </summary>
        public static RankedHand Best(List<ushort> hole_, List<ushort> board_)
        {
            List<ushort> all = hole_.Concat(board_).ToList();
            RankedHand best = null;
            int n = all.Count;
            if (n < 5)
                return Partial(all);
            for (int a = 0; a < n; a++)
                for (int b = a + 1; b < n; b++)
                    for (int c = b + 1; c < n; c++)
                        for (int d = c + 1; d < n; d++)
                            for (int e = d + 1; e < n; e++)
                            {
                                RankedHand h = Five(new[] { all[a], all[b], all[c], all[d], all[e] });
                                if (null == best || h.score > best.score)
                                {
                                    h.positions = new List<byte> { (byte)a, (byte)b, (byte)c, (byte)d, (byte)e };
                                    best = h;
                                }
                            }
            return best;
        }

        // Before the flop: a pair or a high card of the cards there are.
        private static RankedHand Partial(List<ushort> cards_)
        {
            bool pair = cards_.GroupBy(Rank).Any(g => g.Count() > 1);
            return new RankedHand { rank = pair ? HandRank.CX_PKHAND_ONEPAIR : HandRank.CX_PKHAND_NONE, score = pair ? 1 : 0 };
        }

        private static RankedHand Five(ushort[] cards_)
        {
            List<int> ranks = cards_.Select(Rank).OrderByDescending(r => r).ToList();
            bool flush = cards_.All(c => Suit(c) == Suit(cards_[0]));
            int high = Straight(ranks);
            // Ranks by how many of each, then by rank: the order ties are broken in.
            List<IGrouping<int, int>> groups = ranks.GroupBy(r => r).OrderByDescending(g => g.Count()).ThenByDescending(g => g.Key).ToList();
            List<int> order = groups.SelectMany(g => g).ToList();
            int cls;
            if (high > 0 && flush)
                cls = 8;
            else if (4 == groups[0].Count())
                cls = 7;
            else if (3 == groups[0].Count() && 2 == groups[1].Count())
                cls = 6;
            else if (flush)
                cls = 5;
            else if (high > 0)
                cls = 4;
            else if (3 == groups[0].Count())
                cls = 3;
            else if (2 == groups[0].Count() && 2 == groups[1].Count())
                cls = 2;
            else if (2 == groups[0].Count())
                cls = 1;
            else
                cls = 0;
            if (high > 0 && (4 == cls || 8 == cls))
                order = new List<int> { high, 0, 0, 0, 0 };
            long score = cls;
            foreach (int r in order)
                score = score * 16 + r;
            HandRank rank = 8 == cls && 14 == high ? HandRank.CX_PKHAND_ROYALFLUSH : Classes[cls];
            return new RankedHand { rank = rank, score = score };
        }

        // The straight's top card (5 for the wheel), or 0.
        private static int Straight(List<int> desc_)
        {
            if (desc_.Distinct().Count() != 5)
                return 0;
            if (desc_[0] - desc_[4] == 4)
                return desc_[0];
            return 14 == desc_[0] && 5 == desc_[1] ? 5 : 0;
        }
    }
}
