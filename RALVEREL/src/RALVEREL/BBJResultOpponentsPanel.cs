/*
 * A view over a PrizeCardSlot that holds serialized references for two layouts. The single layout
 * has one avatar, one prize text and its cards, and the double layout has an avatar array, a prize
 * text and its cards.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJResultOpponentsPanel : ViewBase<PrizeCardSlot>
    {
        [Header("Single")]
        [SerializeField] private GameObjectWrapper _singleAvatarObj;
        [SerializeField] private UIAvatar _singleAvatar;
        [SerializeField] private Text _singlePrizeText;
        [SerializeField] private Image[] _singleCards;
        
        [Header("Double")]
        [SerializeField] private GameObjectWrapper _doubleAvatarObj;
        [SerializeField] private UIAvatar[] _doubleAvatars;
        [SerializeField] private Text _doublePrizeText;
        [SerializeField] private Image[] _doubleCards;

        /// <summary>
        /// Each panel instance creates its own converter when it is constructed.
        /// </summary>
        private CardConverter _hhCardConverter = new CardConverter();
    }
}
