/*
 * Holds serialized references to a favorite-star label and an id label for an account log item,
 * and exposes click entry points for the star and for the item itself.
 */
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.ViewModels;
using Loxodon.Framework.Views;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL
{
    public class AccountLogItemBehaviour : MonoBehaviour
    {
        [SerializeField]
        private Text       _favoriteStar;
        [SerializeField]
        private Text       _id;

        public void OnClickFavorite()
        {
        }

        public void OnClickSelf()
        {
        }
    }
}
