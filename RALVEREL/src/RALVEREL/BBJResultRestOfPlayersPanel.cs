/*
 * Holds serialized references to a prize object and prize text for a scroll panel.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJResultRestOfPlayersPanel : PanelScrollBase<ClubJackpotResultPage>
    {
        [SerializeField]
        private GameObjectWrapper _prizeObj;
        [SerializeField]
        private Text _prizeText;
    }
}
