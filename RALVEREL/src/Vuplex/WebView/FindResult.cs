/*
 * Holds a find result, the current match index and the total match count, with ToString listing
 * both.
 */
namespace Vuplex.WebView
{
    public struct FindResult
    {
        public int CurrentMatchIndex;
        public int MatchCount;

        public override string ToString()
        {
            return string.Format("MatchCount: {0}, CurrentMatchIndex: {1}", MatchCount, CurrentMatchIndex);
        }
    }
}
