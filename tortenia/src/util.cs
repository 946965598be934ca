/*
 * Declares an empty internal class named util, with no members.
 */
namespace tortenia
{
    internal class util
    {
    }
}
