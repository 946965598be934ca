/*
 * Declares an empty subclass of UIMonoBehaviour with no members of its own.
 */
namespace RALVEREL
{
    public class PlayerSeatViewBase : UIMonoBehaviour
    {
    }
}
