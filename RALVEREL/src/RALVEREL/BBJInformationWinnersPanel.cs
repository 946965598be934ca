/*
 * Holds the inspector-wired references and rich-text templates for a scrolling panel of
 * ClubJackpotPrizeViewModel entries. It has separate single- and double-avatar layouts and a
 * placeholder object for when there is no data.
 */
using System;
using Loxodon.Framework.Views.UI;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class BBJInformationWinnersPanel : PanelScrollBase<ClubJackpotPrizeViewModel>, IPanelView, IUiPanel
	{
		[Header("Tab")] [SerializeField] private UITab _tab;

		public UITab Tab
		{
			get => _tab;
		}

		/// <summary>
		/// Five arguments: colour {0} wraps the bold {1}, followed by {2}/{3} and {4} in
		/// parentheses.
		/// </summary>
		private const string FormatBB     = "<color={0}><b>{1}</b></color> - {2}/{3}({4})";
		/// <summary>
		/// Same layout as FormatBB but with one value before the parentheses, so four arguments.
		/// </summary>
		private const string FormatButtonBlind = "<color={0}><b>{1}</b></color> - {2}({3})";
		
		/// <summary>
		/// Renders the second argument at size 24 in a fixed grey after the first.
		/// </summary>
		private const string FormatShare = "{0} <size=24><color=#babec6>({1})</color></size>";


		[SerializeField] private GameObjectWrapper _biggestWinnerObj;
		[SerializeField] private Button _buttonBiggestWinner;

		[Header("Single Avatar")]
		[SerializeField] private GameObjectWrapper _singleAvatarObj;
		[SerializeField] private UIAvatar _singleAvatar;
		
		[Header("Double Avatar")]
		[SerializeField] private GameObjectWrapper _doubleAvatarObj;
		[SerializeField] private UIAvatar[] _doubleAvatars;
		
		[SerializeField] private GameObjectWrapper _noDataGo;
		
		[Header("Info")]
		[SerializeField] private Text _prizeTest;
		[SerializeField] private Text _blindInfo;
		[SerializeField] private Text _dateText;
		[SerializeField] private GameObjectWrapper _shareObj;
		[SerializeField] private Text _shareText;

		[Space]
		[SerializeField] private Loxodon.Framework.Views.UI.LoxodonOSAScroll _loxodonOsaScroll;

		/// <summary>
		/// Explicit interface member that hands IPanelView callers this component's GameObject.
		/// </summary>
		GameObject IPanelView.gameObject => gameObject;
	}
}
