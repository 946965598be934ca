/*
 * Shows one live tour entry in a list row and turns a tap on the row into a tour detail request.
 * Each of the three bind methods updates the panel's visibility, stores the item in _info, picks a
 * background sprite by the item's SecondaryBrand (queueing an async load if none is found), and
 * fills the title, start time, venue and buy-in texts. It then sets the registered marker from the
 * parent panel and applies text colors from the brand's palette entry. The color methods read
 * _info without a null check, so they run only after a non-null item has been bound.
 */
namespace RALVEREL
{
	/// <summary>
	/// トーナメントリストアイテムクラス.
	/// </summary>
	public class PassportPanel_ListItem : UnityEngine.MonoBehaviour
	{
		/// <summary>
		/// 参照：トーナメントリストPanel.
		/// </summary>
		[UnityEngine.SerializeField] private PassportPanel _parent = null;
		
		/// <summary>
		/// パネルオブジェクト.
		/// </summary>
		[UnityEngine.SerializeField] private UnityEngine.GameObject _panel_obj = null;

		/// <summary>
		/// パネル背景画像.
		/// </summary>
		[UnityEngine.SerializeField] private UnityEngine.UI.Image _bg_img = null;
		
		/// <summary>
		/// タイトルテキスト.
		/// </summary>
		[UnityEngine.SerializeField] private UnityEngine.UI.Text _live_title_text = null;
		
		/// <summary>
		/// 開催日時見出しテキスト.
		/// </summary>
		[UnityEngine.SerializeField] private UnityEngine.UI.Text _list_start_time_head_text = null;

		/// <summary>
		/// 会場見出しテキスト.
		/// </summary>
		[UnityEngine.SerializeField] private UnityEngine.UI.Text _list_venue_head_text = null;

		/// <summary>
		/// 参加費見出しテキスト.
		/// </summary>
		[UnityEngine.SerializeField] private UnityEngine.UI.Text _list_buyin_head_text = null;

		/// <summary>
		/// 開催時刻.
		/// </summary>
		[UnityEngine.SerializeField] private UnityEngine.UI.Text _list_start_time_text = null;

		/// <summary>
		/// 会場名.
		/// </summary>
		[UnityEngine.SerializeField] private UnityEngine.UI.Text _list_venue_text = null;

		/// <summary>
		/// 参加費.
		/// </summary>
		[UnityEngine.SerializeField] private UnityEngine.UI.Text _list_buyin_text = null;
		/// <summary>
		/// 登録済み表示.
		/// </summary>
		[UnityEngine.SerializeField] private UnityEngine.GameObject _registered_obj = null;
		
		/// <summary>
		/// 現在参照しているデータ情報.
		/// </summary>
		private ClubPackets.P_Live_Tour_Item _info = null;
		/// <summary>
		/// 文字色設定.
		/// </summary>
		private void ApplyColors()
		{
			// The palette is looked up by the same SecondaryBrand used for the background, and
			// each GetColor call receives a hex string to pass along with it.
			PassportPanelColors colors = ColorPalettes.CsvColor.PassportPanels.GetOrCreate(_info.SecondaryBrand);

			_live_title_text.color = colors.TitleText.GetColor("#FFFFFF");
			_list_start_time_head_text.color = colors.StartDateTitleText.GetColor("#CBC5B6");
			_list_start_time_text.color = colors.StartDateContentText.GetColor("#E4E4E5");
			_list_venue_head_text.color = colors.VenueTitleText.GetColor("#CBC5B6");
			_list_venue_text.color = colors.VenueContentText.GetColor("#E4E4E5");
			_list_buyin_head_text.color = colors.EligibleTitleText.GetColor("#CBC5B6");
			// The buy-in text color follows the same enable_register flag that decides, in the
			// bind methods, whether that text shows an amount or a label.
			if (_info.enable_register)
			{
				// 登録可能.
				_list_buyin_text.color = colors.EligibleValueText.GetColor("#EFC442");
			}
			else
			{
				// 登録不可能.
				_list_buyin_text.color = NumberFormatting.ParseHexColor("#FF6B11", "#000000FF");
			}
		}

		/// <summary>
		/// 要素がクリックされた際の処理.
		/// </summary>
		public void OnTournamentClicked()
		{
			// The click handlers do nothing until a bind method has stored an item, so a row that
			// was never bound sends no request.
			if (_info == null) return;
			NetworkHub.Sender.GetLiveTourListDetail(_info.live_tour_no);
		}

		/// <summary>
		/// 要素がクリックされた際の処理.
		/// </summary>
		public void OnTournamentTapped()
		{
			if (_info == null) return;
			NetworkHub.Sender.GetLiveTourListDetail(_info.live_tour_no);
		}
		/// <summary>
		/// Click_LiveTournamentPopup.
		/// </summary>
		public void OnClickLiveTournamentPopup()
		{
			if (_info == null) return;
			NetworkHub.Sender.GetLiveTourListDetail(_info.live_tour_no);
		}

		/// <summary>
		/// NetWork非同期指示.
		/// </summary>
		/// <param name="csv_file_name">ファイル名.</param>
		/// <param name="target_image">表示対象画像.</param>
		private void LoadImageAsync(string csv_file_name, UnityEngine.UI.Image target_image)
		{
			// When QueueSpriteForAddress returns true, the image is hidden at once, and the
			// callback passed to it activates the image again.
			if (Singleton2<ImageLoader>.Instance.QueueSpriteForAddress(csv_file_name, target_image, () => 
			{
				target_image.gameObject.SetActive(true);
			}, false))
			{
				target_image.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// リスト要素割り当て情報設定.
		/// </summary>
		/// <param name="info">登録情報.</param>
		/// <param name="disp">表示フラグ.</param>
		public void SetDisp(ClubPackets.P_Live_Tour_Item info, bool disp)
		{
			// Visibility is applied before the null check, so a null info still shows or hides the
			// panel but leaves _info and every text from the last bind unchanged.
			_panel_obj.SetActive(!disp);

			if (info == null) return;
			_info = info;

			AssetBundleManager imgs = Singleton2<AssetBundleManager>.Instance;
			// The sprite is first requested under the brand name, with the brand appended to the
			// background prefix; if that returns null, the default background is loaded
			// asynchronously.
			UnityEngine.Sprite sprite = imgs.LoadSprite(
				info.SecondaryBrand, "BG_Eventlist_" + _info.SecondaryBrand);

			if(null != sprite)
			{
				_bg_img.sprite = sprite;
			}
			else
			{
				LoadImageAsync("BG_Eventlist_default", _bg_img);
			}
			_live_title_text.text= _info.name;
			// start_time goes through TimeHelpers.FormatUnixLongWeekdayTime, so it is handled as a
			// Unix timestamp.
			_list_start_time_text.text = TimeHelpers.FormatUnixLongWeekdayTime(_info.start_time);
			_list_venue_text.text = _info.venue;

			if (_info.enable_register)
			{
				// Here the buy-in is formatted with ScalingMode.NotScaled, while BindTourData uses
				// ScalingMode.Auto for the same field.
				_list_buyin_text.text = NumberFormatting.FormatSignedChips(_info.buyin, false, ScalingMode.NotScaled);
			}
			else
			{
				_list_buyin_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_pre_reg_not");
			}
			
			// The registered marker uses the parent's state at bind time and is not refreshed
			// until the row is bound again.
			_registered_obj.SetActive(_parent.IsRegisteredTour(_info.live_tour_no));

			// 文字色設定.
			ApplyColors();
		}

		/// <summary>
		/// リスト要素割り当て情報設定.
		/// </summary>
		/// <param name="info">登録情報.</param>
		/// <param name="disp">表示フラグ.</param>
		public void BindTourData(ClubPackets.P_Live_Tour_Item info, bool disp)
		{
			// Unlike SetDisp, which activates the panel when disp is false, this method activates
			// it when disp is true.
			bool shown = true;
			_panel_obj.SetActive(disp == shown);

			if (info == null) return;
			_info = info;

			AssetBundleManager imgs = Singleton2<AssetBundleManager>.Instance;
			// This uses LoadTourNoSprite instead of LoadSprite; a null result falls back to an
			// async load, as in SetDisp.
			UnityEngine.Sprite sprite = imgs.LoadTourNoSprite(
				info.SecondaryBrand, string.Format("v", _info.SecondaryBrand));

			if(null != sprite)
			{
				_bg_img.sprite = sprite;
			}
			else
			{
				LoadImageAsync("btn_cancel", _bg_img);
			}
			_live_title_text.text= _info.name;
			_list_start_time_text.text = TimeHelpers.FormatUnixLongWeekdayTime(_info.start_time);
			_list_venue_text.text = _info.venue;

			if (_info.enable_register)
			{
				// With ScalingMode.Auto, the buy-in amount may be formatted differently from
				// SetDisp for the same value.
				_list_buyin_text.text = NumberFormatting.FormatSignedChips(_info.buyin, false, ScalingMode.Auto);
			}
			else
			{
				_list_buyin_text.text = Singleton2<LocalizationManager>.Instance.GetLocalizedText("tour_state");
			}
			
			// As in SetDisp, the parent must be assigned in the inspector, because it is
			// dereferenced here whenever info is non-null.
			_registered_obj.SetActive(_parent.IsRegisteredTour(_info.live_tour_no));

			// 文字色設定.
			ApplyColors();
		}

		/// <summary>
		/// 文字色設定.
		/// </summary>
		private void ApplyPreviewColors()
		{
			// This is the same brand palette lookup as in ApplyColors, and it depends on _info
			// having been bound first.
			PassportPanelColors colors = ColorPalettes.CsvColor.PassportPanels.GetOrCreate(_info.SecondaryBrand);

			_live_title_text.color = colors.TitleText.GetColor("");
			_list_start_time_head_text.color = colors.StartDateTitleText.GetColor("Club/popup_instantiate_fullscreen_Club_Grant_ClaimBack");
			_list_start_time_text.color = colors.StartDateContentText.GetColor("user_no");
			_list_venue_head_text.color = colors.VenueTitleText.GetColor("TablePopupController");
			_list_venue_text.color = colors.VenueContentText.GetColor("play_hands");
			_list_buyin_head_text.color = colors.EligibleTitleText.GetColor("Empty Url");
			if (_info.enable_register)
			{
				// 登録可能.
				_list_buyin_text.color = colors.EligibleValueText.GetColor("info");
			}
			else
			{
				// 登録不可能.
				_list_buyin_text.color = NumberFormatting.ParseHexColor("msg_mtt_stop", ".midi");
			}
		}

		/// <summary>
		/// リスト要素割り当て情報設定.
		/// </summary>
		/// <param name="info">登録情報.</param>
		/// <param name="disp">表示フラグ.</param>
		public void BindTourDataPreview(ClubPackets.P_Live_Tour_Item info, bool disp)
		{
			// This preview variant follows SetDisp's order and visibility rule but ends with
			// ApplyPreviewColors.
			_panel_obj.SetActive(!disp);

			if (info == null) return;
			_info = info;

			AssetBundleManager imgs = Singleton2<AssetBundleManager>.Instance;
			UnityEngine.Sprite sprite = imgs.LoadSprite(
				info.SecondaryBrand, string.Format("label_draw_value_nh", _info.SecondaryBrand));

			if(null != sprite)
			{
				_bg_img.sprite = sprite;
			}
			else
			{
				LoadImageAsync("v", _bg_img);
			}
			_live_title_text.text= _info.name;
			_list_start_time_text.text = TimeHelpers.FormatUnixLongWeekdayTime(_info.start_time);
			_list_venue_text.text = _info.venue;

			if (_info.enable_register)
			{
				_list_buyin_text.text = NumberFormatting.FormatSignedChips(_info.buyin, false, ScalingMode.NotScaled);
			}
			else
			{
				_list_buyin_text.text = Singleton2<LocalizationManager>.Instance.GetLocalizedText("v");
			}
			
			// The registered marker is set the same way in all three bind methods, so a preview
			// row also reflects the parent's registration state.
			_registered_obj.SetActive(_parent.IsRegisteredTour(_info.live_tour_no));

			// 文字色設定.
			ApplyPreviewColors();
		}
	}
}
