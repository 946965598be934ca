/*
 * Init scene. On Start it requests the Start scene, then creates a fixed set of application-wide
 * services in the Loxodon application context container.
 */
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Services;

namespace RALVEREL {
    public class InitScene : SceneBase {
        protected override AppScene SceneType => AppScene.Init;

        protected override void Start() {
            base.Start();

            SceneRouter.LoadScene(AppScene.Start);

            IServiceContainer container =Context.GetApplicationContext().GetContainer();
            {
                container.GetOrCreate<PlaceholderState>();
                container.GetOrCreate<EventLobbyModel>();
                container.GetOrCreate<ClubService>();
                container.GetOrCreate<LogoutController>();
                container.GetOrCreate<SessionController>();
                container.GetOrCreate<TourRegistry>();

                // AnalyticsTracker is created only on mobile and only outside offline mode. Every
                // other service is created on all platforms.
                if(!AppEnvironment.IsOfflineMode() && AppEnvironment.IsMobile())
                    container.GetOrCreate<AnalyticsTracker>();
            }
        }    
    }
}
