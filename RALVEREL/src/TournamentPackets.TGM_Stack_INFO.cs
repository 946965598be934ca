public partial class TournamentPackets
{
    [System.Serializable]
    public partial class P_TGM_Stack_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Holds four stack figures for a tournament; the constructor only sets the packet type and
        /// identifier.
        /// </summary>
        public long average;
        public long min;
        public long max;
        public long total_stack;

        public P_TGM_Stack_INFO()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            this.@set(TournamentPackets.TGM_Stack_INFO);
        }
    }
}
