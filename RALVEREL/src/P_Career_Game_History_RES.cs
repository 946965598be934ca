/*
 * Holds a career game history reply: an error code, the request's four search fields, a total
 * count, a time zone offset in minutes and one page of games.
 */
using System;
using System.Collections.Generic;
using tortenia;

public partial class ProfileMessages
{
    [Serializable]
    public partial class P_Career_Game_History_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public int search_club_no;
        public GameCategory2 game_ty;
        public int s_idx;
        public int page_size;
        public int total_cnt;
        public short time_zone_minute;
        public List<ClubPackets.P_Career_Game> datas;
    }
}
