/*
 * A deep-link data type that adds no state of its own: both constructors hand their input
 * unchanged to DLinkData, and only the ItemType override sets it apart.
 */
namespace RALVEREL
{
    /// <summary>
    /// Deep-link data whose type string is always "satellite".
    /// </summary>
    [System.Serializable]
    public class DLinkPublicTournament : DLinkData
    {
        public override string ItemType
        {
            get
            {
                return "satellite";
            }
        }

        public DLinkPublicTournament(string code, string value) : base(code, value)
        {
        }

        public DLinkPublicTournament(System.Collections.Generic.Dictionary<string, string> parameters) : base(parameters)
        {
        }
    }
}
