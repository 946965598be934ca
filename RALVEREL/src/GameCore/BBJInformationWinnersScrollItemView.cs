/*
 * Holds inspector-assigned UI references for one item in a jackpot winners scroll list bound to
 * JackpotContext. It has a single-avatar group and a double-avatar group, info texts, and a
 * separate share group with its own prize and player texts. It holds only references and has no
 * logic of its own.
 */
using Loxodon.Framework.Views;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using System;
using DG.Tweening;

namespace RALVEREL
{
    public class BBJInformationWinnersScrollItemView : LoxodonOSAScrollItemFixedView<JackpotContext>
    {
        [SerializeField]
        private Button _button;

        [Header("Single Avatar")]
        [SerializeField]
        private GameObjectWrapper _singleAvatarObj;
        [SerializeField]
        private UIAvatar _singleAvatar;

        [Header("Double Avatar")]
        [SerializeField]
        private GameObjectWrapper _doubleAvatarObj;
        /// <summary>
        /// Array of avatars used by the double-avatar group, as opposed to the single
        /// _singleAvatar.
        /// </summary>
        [SerializeField]
        private UIAvatar[] _doubleAvatars;

		[SerializeField]
        [Header("Info")]
		private Text _prizeTest;
		[SerializeField]
		private Text _blindInfo;
		[SerializeField]
        private Text _dateText;

		/// <summary>
		/// Share group object, grouped with _sharePrizeText and _sharePlayerText below it.
		/// </summary>
		[SerializeField]
        private GameObjectWrapper _shareObj;
		[SerializeField]
        private Text _sharePrizeText;
		[SerializeField]
		private Text _sharePlayerText;
        
    }
}
