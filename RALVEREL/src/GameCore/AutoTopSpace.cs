/*
 * Decides whether this UI element should reserve space at the top and, if so, turns on the
 * background safe area's top inset, changes the element's rect offsets and deactivates a set of
 * objects. It returns false and changes nothing when there is no page controller, when running on
 * the desktop client, or when the given mode does not call for spacing.
 */
namespace RALVEREL
{
    using UnityEngine;

    public class AutoTopSpace : UIMonoBehaviour
    {
        [SerializeField]
        private SafeArea       _bgSafeArea;
        [SerializeField]
        private GameObject[]   _hideOnSpacingObjs;

        public bool TrySpacing(VisibilityMode type)
        {
            PageController pageController = Singleton2<GameViewRegistry>.Instance.GetPageController();
            if (pageController == null || AppEnvironment.IsDesktopGameClient() == true)
            {
                return false;
            }

            bool isSpacing = false;
            switch (type)
            {
                case VisibilityMode.Always:
                    isSpacing = true;
                    break;

                case VisibilityMode.InGameOnly:
                    // InGameOnly spaces only while the lobby layout is not active.
                    isSpacing = pageController.IsLobbyLayoutActive() == false;
                    break;

                default:
                    isSpacing = false;
                    break;
            }

            if (isSpacing == false)
            {
                return false;
            }

            this._bgSafeArea.Top = true;
            // The second offset is 0 in lobby layout and -144 otherwise, so under InGameOnly it is
            // always -144 and only Always can reach 0.
            UiTextHelpers.SetOffsets(this.rectTransform, 0.0f, pageController.IsLobbyLayoutActive() == true ? 0.0f : -144.0f, 0.0f, 0.0f);

            foreach (var VARIABLE in this._hideOnSpacingObjs)
            {
                UnityExtensions.SetActiveIfChanged(VARIABLE, false);
            }
            return true;
        }
    }
}
