/*
 * A serializable EditMode subtype with no members of its own.
 */
namespace RALVEREL
{
    [System.Serializable]
    public class EditModeHHBoard : EditMode
    {
    }
}
