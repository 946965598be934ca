// Stand-in for DOTween (DG.Tweening.Plugins.Options): per-tween options (snapping to whole values).
namespace DG.Tweening.Plugins.Options
{
    internal struct VectorOptions
    {
        public bool snapping;
    }
}
