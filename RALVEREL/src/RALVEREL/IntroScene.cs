/*
 * Intro scene; it only reports AppScene.Intro as its type to the SceneBase logic.
 */
namespace RALVEREL
{
    public class IntroScene : SceneBase
    {
        protected override AppScene SceneType => AppScene.Intro;
    }
}
