/*
 * Concrete ItemSizeProvider that adds no members of its own.
 */
using RALVEREL;

public class DefaultPanel : ItemSizeProvider
{

}
