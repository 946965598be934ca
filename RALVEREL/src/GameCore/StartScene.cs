
/*
 * Scene whose only override reports its scene type as AppScene.Start.
 */
namespace RALVEREL
{
    public class StartScene : SceneBase
    {
        protected override AppScene SceneType => AppScene.Start;
    }
}
