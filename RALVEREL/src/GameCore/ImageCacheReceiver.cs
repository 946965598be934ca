/*
 * Base for UI behaviours that are given a success flag, a URL and a texture sprite through
 * Receive.
 */
namespace RALVEREL
{
    public abstract class ImageCacheReceiver : UIMonoBehaviour
    {
        public abstract void Receive(
            bool isSuccess,
            string url,
            TextureSprite texture2D
        );
    }
}
