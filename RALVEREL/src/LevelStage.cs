/// <summary>
/// Byte-sized stages 1 to 4, with stage_final set apart at 9.
/// </summary>
public enum LevelStage : byte
{
    none = 0,
    stage_1 = 1,
    stage_2 = 2,
    stage_3 = 3,
    stage_4 = 4,
    stage_final = 9
}
