/*
 * Holds Inspector-assigned references for a single-avatar layout, a multi-avatar layout, a prize
 * label and card images, and defines no methods.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJResultWinnersPanel : ViewBase<PrizeCardSlot>
    {
        [Header("Single")]
        [SerializeField] private GameObjectWrapper _singleAvatarObj = default;
        [SerializeField] private UIAvatar _singleAvatar = default;

        [Header("Double")]
        [SerializeField] private GameObjectWrapper _doubleAvatarObj = default;
        [SerializeField] private UIAvatar[] _doubleAvatars = default;
        [Space]
        [SerializeField] private Text _prizeText = default;
        [SerializeField] private Image[] _cards = default;

        /// <summary>
        /// Created with each instance as a field initializer rather than assigned in the Inspector.
        /// </summary>
        private CardConverter _hhCardConverter = new CardConverter();
    }
}
