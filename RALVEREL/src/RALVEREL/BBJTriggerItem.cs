/*
 * Row view for a ring game model that shows the game type, the detail text and a strip of card
 * images. The model's Cards list is bound into CardValues, and its setter redraws the images.
 */
using System.Collections.Generic;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL {
    /// <summary>
    /// 카드게임족보보조 뷰
    /// </summary>
    public class BBJTriggerItem : ViewBase<RingGameModel> {
        [SerializeField] private Text   _textGameType;
        [SerializeField] private Image[]   _cards;
        [SerializeField] private Text  _details;

        private List<ushort> _cardValues;

        public List<ushort> CardValues {
            get => _cardValues;
            // The setter first hides every card image, then shows and fills the first Count slots.
            // For example, with five images and three values, images 0 to 2 get sprites and images
            // 3 and 4 stay hidden.
            set {
                _cardValues = value;

                foreach (var cardImg in _cards) {
                    UnityExtensions.SetActiveIfChanged(cardImg.gameObject, false);
                }

                for (int i = 0, n = _cardValues.Count; i < n; ++i) {
                    UnityExtensions.SetActiveIfChanged(_cards[i].gameObject, true);
                    // Each ushort value is wrapped in a Card and resolved to a sprite using the
                    // automatic theme style.
                    _cards[i].sprite = CardExtensions.GetCardSprite(new Card(_cardValues[i]),
                                                                    ThemeStyle.Auto);
                }
            }
        }

        protected override void BindRowFields(BindingSet<ViewBase<RingGameModel>, RingGameModel> bindingSet) {
            bindingSet.Bind(_textGameType).For(v => v.text).To(vm => vm.GameTypeString).OneWay();
            bindingSet.Bind(this).For(v => v.CardValues).To(vm => vm.Cards).OneWay();
            bindingSet.Bind(_details).For(v => v.text).To(vm => vm.DetailString).OneWay();
        }
    }
}
