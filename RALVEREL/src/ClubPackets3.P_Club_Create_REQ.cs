public partial class ClubPackets3
{
    [System.Serializable]
    public partial class P_Club_Create_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Strings the club-creation request carries: the club name, its notice text and two image
        /// values.
        /// </summary>
        public string club_name;
        public string club_notice;
        public string club_img;
        public string club_cover_img;
    }
}
