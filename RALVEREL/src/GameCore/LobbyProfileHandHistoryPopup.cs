/*
 * Full-screen profile hand-history popup. On show it resets its rect offsets, gives the club
 * number to the panel and loads every game type. Six buttons then reload the panel for one
 * category each, all through SelectGameCategory into ShowHistory. Server responses reach the panel
 * after base handling.
 */
using tortenia;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class LobbyProfileHandHistoryPopup : FullPopupMonoBehaviour
	{
		[SerializeField]
		private LobbyProfileHandHistoryPanel _panel;

		[SerializeField]
		private Button[] _gameTypeButton;

		public override PopupType2 PopupType=>PopupType2.Profile_Hand_History;

		protected override void Start()
		{
			base.Start();
			// Buttons map to categories by index, so the serialized array needs at least six
			// entries in this exact order.
			_gameTypeButton[0].onClick.AddListener(ShowAll);
			_gameTypeButton[1].onClick.AddListener(ShowNoLimitHoldem);
			_gameTypeButton[2].onClick.AddListener(ShowPotLimitOmaha);
			_gameTypeButton[3].onClick.AddListener(ShowShortDeck);
			_gameTypeButton[4].onClick.AddListener(ShowSitAndGo);
			_gameTypeButton[5].onClick.AddListener(ShowTournament);
		}

		private void ShowPotLimitOmaha()
		{
			SelectGameCategory(GameCategory2.PotLimitOmaha);
		}

		private void ShowShortDeck()
		{
			SelectGameCategory(GameCategory2.ShortDeck);
		}

		private void ShowNoLimitHoldem()
		{
			SelectGameCategory(GameCategory2.NoLimitHoldem);
		}

		private void ShowHistory(GameCategory2 category)
		{
			// Each load takes a new key from alloc_sequential_key and passes it to the panel with
			// the category.
			_panel.Show(category, FSMonoSingleton<DataManager>.Instance.alloc_sequential_key());
		}

		private void ShowTournament()
		{
			SelectGameCategory(GameCategory2.Tournament2);
		}

		private void SelectGameCategory(GameCategory2 category)
		{
			ShowHistory(category);
		}

		private void ShowAll()
		{
			SelectGameCategory(GameCategory2.All2);
		}

		public override bool ShowPopup()
		{
			RectTransform component = transform.GetComponent<RectTransform>();
			// Casting to object bypasses Unity's overloaded null check, so only a true null
			// reference skips the reset.
			if ((object)component != null)
			{
				UiTextHelpers.ResetOffsets(component);
			}
			int vParam = BundleExtensions.GetClubNo(_vParam, 0);
			_panel.Init(vParam);
			ShowHistory(GameCategory2.All2);
			return true;
		}

		private void ShowSitAndGo()
		{
			SelectGameCategory(GameCategory2.SitAndGo);
		}

		public override void ResDataInfo(pk_encoder res_data)
		{
			base.ResDataInfo(res_data);
			_panel.ResDataInfo(res_data);
		}
	}
}
