/*
 * Displays a hand of card values as sprites on a fixed row of card images; setting CardValues
 * stores the list and redraws the images.
 */
using DG.Tweening;
using Loxodon.Log;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Asynchronous;

namespace RALVEREL
{
    public class BBJCustomizationTriggerItem : ViewBase<BbjHandItem>
    {
        #region 인스펙타 프로퍼티들

        [SerializeField]
        private Button _button;

        [SerializeField]
        private Text _textGameType;

        [SerializeField]
        private Image[] _cards;

        [SerializeField]
        private Text _details;

        [SerializeField]
        private GameObjectsWrapper _selectedObjs;
        [SerializeField]
        private GameObjectsWrapper _unselectedObjs;

        [SerializeField]
        private GameObjectsWrapper _modifiedObjs;
        [SerializeField]
        private GameObjectsWrapper _unModifiedObjs;

        #endregion 인스펙타 프로퍼티들

        #region private멤버들

        private List<ushort> _cardValues;

        /// <summary>
        /// Reading returns the stored list as is; only assigning a list redraws the cards.
        /// </summary>
        public List<ushort> CardValues
        {
            get
            {
                return _cardValues;
            }
            set
            {
                _cardValues = value;

                // Every card image is hidden first so that slots left over from a longer earlier
                // hand don't stay visible; an empty list leaves all of them hidden.
                foreach (var i in _cards)
                    UnityExtensions.SetActiveIfChanged(i.gameObject, false);

                // Slot i shows value i, so a list of three values shows _cards[0] to _cards[2] and
                // keeps the rest hidden.
                for (int i = 0, count = _cardValues.Count; i < count; i++)
                {
                    UnityExtensions.SetActiveIfChanged(_cards[i].gameObject, true);
                    // Each ushort is wrapped in a Card and turned into a sprite with
                    // ThemeStyle.Auto.
                    _cards[i].sprite = CardExtensions.GetCardSprite(new Card(_cardValues[i]), ThemeStyle.Auto);
                }
            }
        }

        #endregion private members
    }
}
