/// <summary>
/// Table events held in an sbyte, so every value must fit between -128 and 127; the named ones run
/// 0 to 16 in sequence.
/// </summary>
public enum TableEventType : sbyte
{
    none = 0,
    game_start = 1,
    HFH_start = 2,
    HFH_end = 3,
    LR_end = 4,
    table_move = 5,
    Rebuy_end = 6,
    game_end = 7,
    wait_already_started = 8,
    wait_next_blind = 9,
    wait_end = 10,
    pause_invoke_start = 11,
    pause_invoke_end = 12,
    in_the_money = 13,
    final_table_shuffle = 14,
    final_table_game_start = 15,
    public_bounty_phrase = 16
}
