namespace Addon.LoxodonFramework.OSA
{
    /// <summary>
    /// Interaction context asking a scroll to move to the item at ItemIndex.
    /// </summary>
    public class LoxodonOSAScrollContext_MoveScrollToPosition
    {
        public readonly int ItemIndex;

        public LoxodonOSAScrollContext_MoveScrollToPosition(int itemIndex)
        {
            ItemIndex = itemIndex;
        }
    }
}
