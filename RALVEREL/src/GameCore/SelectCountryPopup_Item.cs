/*
 * Scroll-list item view bound to LobbyModel that only holds inspector-assigned references: a
 * button, an image, text labels and two wrapper arrays.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SelectCountryPopup_Item : LoxodonOSAScrollItemFixedView<LobbyModel>
    {
        [SerializeField]
        Button _button;

        [SerializeField]
        Image _flagImg;

        [SerializeField]
        Text[] _countyNames;

        [SerializeField]
        GameObjectWrapper[] _onObjs;

        [SerializeField]
        GameObjectWrapper[] _offObjs;
    }
}
