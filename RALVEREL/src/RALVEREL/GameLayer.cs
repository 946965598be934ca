/*
 * Adds no members to UIMonoBehaviour and serves as a separate component type.
 */
namespace RALVEREL
{
    public class GameLayer : UIMonoBehaviour
    {
    }
}
