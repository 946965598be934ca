/*
 * A voucher panel that exposes its UITab and reports the Voucher panel kind as its name. Its
 * serialized buttons, texts and placeholders have no logic in this class.
 */
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Binding;
using Loxodon.Framework.ViewModels;
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Asynchronous;
using UnityEngine.Events;

namespace RALVEREL
{
	public class CounterSendTicketPanel_Voucher : PanelBase<ClubTicketViewModel>, IUiPanel
	{
		[SerializeField] private UITab _tab;
        [SerializeField] Button _vouchButton;
        [SerializeField] Button _expireDateButton;
        [SerializeField] Button _nextButton;

        [SerializeField] Text _vouchText;
        [SerializeField] Text _expireDateText;

        [SerializeField] GameObjectWrapper _vouchPlaceHolder;
        [SerializeField] GameObjectWrapper _expireDatePlaceHolder;

		/// <summary>
		/// Tab and the three Get methods all return the same serialized _tab.
		/// </summary>
		public UITab Tab => _tab;
		public UITab GetTabHandle() => _tab;
        public UITab GetTabAlias() => _tab;
        public UITab GetTabValue() => _tab;

        /// <summary>
        /// The name is the enum member's string, so renaming that member changes the panel key.
        /// </summary>
        public override string PanelName => ClubPanel2.PanelKind.Voucher.ToString();

        UnityEngine.GameObject IUiPanel.gameObject => this.gameObject;
    }
}
