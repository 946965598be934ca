using UnityEngine;

/// <summary>
/// Message payloads about the screen area, published on LayoutManager.Messenger.
/// </summary>
public static class ViewArgsHolder
{
    public class AreaChangedArgs
    {
        public readonly Rect Rect;

        public AreaChangedArgs(Rect rect)
        {
            Rect = rect;
        }
    }
}
