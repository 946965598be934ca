/*
 * Holds a club value on top of the base link data. It can be built from explicit values or from a
 * string table, and it writes the club back into the property map under the same key it reads
 * from.
 */
using System.Collections.Generic;

namespace RALVEREL
{
    [System.Serializable]
    public class DLinkClubTournamentResult : DLinkData
    {
        public static string PropertyNameClub => "club";

        private string _club = string.Empty;
        public string club {get => _club; private set => _club = value;}
        public override string ItemType => "club_tour_result";

        public DLinkClubTournamentResult(string type, string club, string source) : base(type, source) => 
            this.club = club;

        public DLinkClubTournamentResult(Dictionary<string,string> table) : base(table)
        {
            // A table without the club key leaves the club as an empty string rather than null.
            if (table.TryGetValue(PropertyNameClub, out string club))
                this.club = club;
        }

        protected override QueryBuilder BuildPropertyMap() => 
            base.BuildPropertyMap().AddArgument(PropertyNameClub, club);
    }
}
