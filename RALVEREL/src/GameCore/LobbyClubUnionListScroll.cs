namespace RALVEREL
{
    /// <summary>
    /// Row data of the union list: a union's master club as LobbyClubUnionListItem shows it, with
    /// the row's position in the list.
    /// </summary>
    public class LobbyClubUnionListScroll
    {
        public class SData
        {
            public int index;
            public UnionData data;
        }

        public class UnionData
        {
            public int club_no;
            public string club_id;
            public string club_name;
            public string club_img;
            public byte membership_level;
            public string master_user_id;
            public string master_nickname;
            public int member_cnt;
            public bool is_union_join;
            public bool is_apply_join;
        }
    }
}
