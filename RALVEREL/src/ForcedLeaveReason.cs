/// <summary>
/// Uint reasons for a forced leave: general causes 1 to 6, club causes from 101, and union spot
/// limits from 201.
/// </summary>
internal enum ForcedLeaveReason : uint
{
    none = 0u,
    table_close = 1u,
    user_block = 2u,
    mtt_crash = 3u,
    mtt_delete_table = 4u,
    table_transfer = 5u,
    common_server = 6u,
    club_table_expire = 101u,
    club_block = 102u,
    club_union_leave = 103u,
    club_profile_kick_out = 104u,
    club_restrict_game = 105u,
    union_spot_limit = 201u,
    union_spot_limit_content = 202u
}
