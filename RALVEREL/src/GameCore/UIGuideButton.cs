/*
 * Opens the lobby guide popup for the feature type set on this button. For PublicBounty it first
 * fills the guide text placeholders with fixed values. Every other type opens the built guide as
 * is. The inverse of _isWhite is passed to the popup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL {
    public class UIGuideButton : UIMonoBehaviour
    {
        [SerializeField]
        private Button _button;

        [SerializeField]
        private TournamentFeature _type;

        [SerializeField]
        private bool _isWhite;


        private void Awake()
        {
            // The click listener is registered once, when the object wakes.
            _button.onClick.AddListener( OnClickInputField );
        }

        private void OnClickInputField()
        {
            switch( _type ) {
                case TournamentFeature.PublicBounty: {
                    //popup_Bounty
                    ListPanelModel data = GuideFactory.BuildGuide( TournamentFeature.PublicBounty, System.Array.Empty<string>() );
                    // Items 0 to 2 must exist and be GuideSubTitleItemData, or the casts fail;
                    // each Desc or Title is treated as a format string.
                    var item0 = (GuideSubTitleItemData)data.Items[0];
                    item0.Desc = string.Format( item0.Desc, 10, 9, 8 );
                    var item1 = (GuideSubTitleItemData)data.Items[1];
                    item1.Desc = string.Format( item1.Desc, 10000 );
                    var item2 = (GuideSubTitleItemData)data.Items[2];
                    item2.Title = string.Format( item2.Title, 55 );
                    item2.Desc = string.Format( item2.Desc, 32 );
                    Singleton2<PopupManager3>.Instance.OpenLobbyGuidePopup( data, !_isWhite );
                    break;
                }

                default:
                    // Non-bounty guides are built and shown without filling any placeholders.
                    Singleton2<PopupManager3>.Instance.OpenLobbyGuidePopup( GuideFactory.BuildGuide( _type, System.Array.Empty<string>() ), !_isWhite );
                    break;
            }
        }
    }
}
