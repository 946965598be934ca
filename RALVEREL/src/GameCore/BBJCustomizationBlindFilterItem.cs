/*
 * A scroll-list item view bound to a ClickableItem that holds inspector-assigned references to a
 * button, on, off and unavailable state objects, and text wrappers, and declares no methods of its
 * own.
 */
using Loxodon.Framework.ViewModels;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJCustomizationBlindFilterItem : LoxodonOSAScrollItemFixedView<ClickableItem>
    {
        [SerializeField]
        private Button _button;

        [SerializeField]
        private GameObjectWrapper _onObj = default;

        [SerializeField]
        private GameObjectWrapper _offObj = default;

        [SerializeField]
        private GameObjectWrapper _unavailableObj = default;

        [SerializeField]
        private TextsWrapper _texts = default;
    }
}
