/*
 * Renders one seat's player panel on a poker table. SetSeatInfo stores the seat in _seatInfo,
 * which most display methods read for name colour, chip text, label tags, note markers and the
 * sit-out control. Refresh brings the panel back to a baseline: it shows the name and chips, hides
 * the win effect, VPIP widgets, hand value and BBJ biscuit, then reapplies fold state, labels and
 * the disconnect styling. A seat whose timer type is turnLockWaitTime is treated as reconnecting,
 * which gives it a red name and a translated label in place of its chip amount.
 */
using MPUIKIT;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// プレイヤーステータスパネル
    /// </summary>
    public class PlayerStatusPanel : MonoBehaviour
    {
        [SerializeField] GameObject      _note_obj;
        [SerializeField] GameObject      _note_obj_left;
		[SerializeField] Text            _textName;
		[SerializeField] Text            _textChips;
		[SerializeField] Image           _imageNationalFlag;
		[SerializeField] WinEffect       _winEffect;
		[SerializeField] ComebackController _ctrlComeback;
		[SerializeField] UIVpip          _vpip				= null;
		[SerializeField] WinProb					_winProb = null;
		[SerializeField] GameObject      _vpip_hand_obj     = null;
		[SerializeField] Text            _vpip_hand_text    = null;
		[SerializeField] Image           _label_img         = null;
		[SerializeField] PlayerHandValue _goPlayerHandValue = null;
		[SerializeField, Header("BBJ")] BBJResultBiscuit _bbjResultBiscuit = default;

		/// <summary>
		/// Opacity passed to the sit-out icon. It starts at 1, and Refresh sets it to 0 only for
		/// the user's own seat when SiNo cast to ushort is 200 or more. Nothing in this class sets
		/// it back to 1.
		/// </summary>
		private float _sitoutIconAlpha = 1f;

		/// <summary>
		/// Null until SetSeatInfo is called. SetActiveNameColor and DisplayChips read it without a
		/// null check, so they need it set first.
		/// </summary>
		private SeatInfo _seatInfo;

		public void UpdateUI_VpipBps(bool _vpipActivation, int _conceivedHands, int _assumedMaxHands, int _activePlayers)
		{
			_vpip.SetActive(true);
			_vpip.UpdateUI_VpipBps(_vpipActivation, _conceivedHands, _assumedMaxHands, _activePlayers);
		}

		public void ShowLabelInfoHH(int _arrange_maxSeatNo, int _arrange_mySeatNo)
		{
			var label_index = 0;
			var noteExists	= false;
			Alignment arrange_type = Alignment.left;
			if(_seatInfo != null)
			{
				label_index = _seatInfo.UserInfo.DisplayLabelIndex;
				noteExists	= _seatInfo.UserInfo.NoteExists;
				arrange_type = DataManager.to_arrange_type(_arrange_maxSeatNo, _arrange_mySeatNo);
			}
			// The tag is shown for any nonzero index but recoloured only for 1 to 10, so other
			// indexes keep whatever colour the image already had.
			_label_img.gameObject.SetActive(label_index != 0);
			if (1 <= label_index && 10 >= label_index)
			{
				_label_img.color = ColorPalettes.SOColor.GetLabelTagColor(label_index);
			}
			// With a note, left and center alignments use _note_obj and right uses _note_obj_left.
			// Any other alignment leaves both markers as they were.
			if (noteExists == false)
			{
				_note_obj?.SetActive(false);
				_note_obj_left?.SetActive(false);
				return;
			}
			switch (arrange_type)
			{
				case Alignment.left:
				case Alignment.center:
					_note_obj?.SetActive(true);
					_note_obj_left?.SetActive(false);
					break;
				case Alignment.right:
					_note_obj?.SetActive(false);
					_note_obj_left?.SetActive(true);
					break;
			}
		}

		public void DisplayHand(string _handKey, int _handValueBase )
		{
			// An empty key or a zero base value clears the hand display instead of showing it.
			if ( string.IsNullOrEmpty( _handKey ) || _handValueBase == 0 )
			{
				ClearHand();
				return;
			}

			_goPlayerHandValue.SetActive(true);
			_goPlayerHandValue.SetDisp(_handKey, _handValueBase);
		}

		public void HideWin()
		{
			_winEffect.SetActive(false);
		}

		void SetActiveNameColor()
		{
			// 自然切断中⇒赤
			if ( ActionTimerType.turnLockWaitTime == _seatInfo.TimerType )
			{
				// 赤
				_textName.color = new Color(253 / 255f, 61 / 255f, 61 / 255f);
			}
			// 本人座席なら
			else if (_seatInfo.IsMySeat)
			{
				_textName.color = ColorPalettes.Color.COLOR_NICKNAME_COLOR_MINE;
			}
			else
			{
				_textName.color = ColorPalettes.Color.COLOR_NICKNAME_COLOR_NORMAL;
			}
		}

		public void ClearStageEnd()
		{
			_winEffect.SetActive(false);

			_goPlayerHandValue.SetActive(false);
			_goPlayerHandValue.Clear();

			_winProb.gameObject.SetActive(false);

			_bbjResultBiscuit.Hide();
		}


		public void ApplyVpipRunInfo(TemperatureLevel discardingType)
		{
			_vpip.UpdateUI_RunInfo(discardingType);
		}

		public void SetNickName(string nickName)
		{
			if (UnityExtensions.IsValid(_textName))
			{
				_textName.text = nickName;
				SetActiveNameColor();
			}
		}

		public void DisplayBBJResult(bool bbj, int divisionCount, long totalWinChip)
		{
			_bbjResultBiscuit.Play(bbj, divisionCount, totalWinChip);
		}

		public void DisplayNationalFlag(string _nationalFlagCode)
		{
			if (_imageNationalFlag != null)
			{
				if (string.IsNullOrEmpty(_nationalFlagCode))
				{
					_imageNationalFlag.gameObject.SetActive(false);
				}
				else
				{
	                _imageNationalFlag.gameObject.SetActive(true);
					_imageNationalFlag.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetFlagSprite(_nationalFlagCode);
				}
			}
		}

		public bool ComebackControllerIsVisible()
		{
			return _ctrlComeback.gameObject.activeSelf;
		}

		public void DisplayChips(ITextFormatter _model)
		{
			if (!UnityExtensions.IsValid(_textChips)) { return; }
			// While reconnecting, the chip text turns white and shows a translated label.
			// Otherwise it turns cyan and shows the text formatted by the given model.
			if ( ActionTimerType.turnLockWaitTime == _seatInfo.TimerType)
			{ 
			    _textChips.color = new Color( 255 /255f, 255/255f, 255/255f);
			    _textChips.text = Singleton2<LocalizationManager>.Instance.Translate("label_reconnecting");
			    return; 
			}
			_textChips.color = new Color( 67 /255f, 225/255f, 254/255f);
			_textChips.text = _model.FormatText(_textChips, false, false);
		}

		private void SetActiveChips(bool active)
		{
			if (_textChips != null)
			{
				// The object is toggled only when its active state differs from the requested one.
				UnityExtensions.SetActiveIfChanged(_textChips.gameObject, active);
			}
		}

		public void RestoreDimmed()
		{
			_ctrlComeback.Dimm(false);
		}

		public void UpdateUI_RunInfo(TemperatureLevel discardingType)
		{
			_vpip.UpdateUI_RunInfo(discardingType);
		}

		public void DisplayWin(PotPriority _boardDisp)
		{
			_winEffect.SetActive(true);

			// A PotPriority value not listed here leaves the effect active without playing any
			// animation.
			switch (_boardDisp)
			{
				case PotPriority.normal:
					_winEffect.PlayNormal();
					break;
				case PotPriority.high:
					_winEffect.PlayHigh();
					break;
				case PotPriority.low:
					_winEffect.PlayLow();
					break;
				case PotPriority.scoop:
					_winEffect.PlayScoop();
					break;
			}
		}

		public void SetSeatInfo(SeatInfo seatInfo)
		{
			_seatInfo = seatInfo;
		}

		public void RefreshMySeatSetting()
		{
	        transform.localScale = Vector3.one;
		}

		public void ShowLabelInfo(HoldemTableViewModel _snsDataSet = null)
		{
			var label_index = 0;
			var noteExists	= false;
			Alignment arrange_type = Alignment.left;
			if(_seatInfo != null)
			{
				label_index = _seatInfo.UserInfo.DisplayLabelIndex;
				noteExists	= _seatInfo.UserInfo.NoteExists;
				// Without a table model, the alignment stays left.
				if(_snsDataSet != null) arrange_type = DataManager.to_arrange_type(_snsDataSet.SeatRingViewModel.Max, _seatInfo.DisplayIndex);
			}
			_label_img.gameObject.SetActive(label_index == 0 ? false: true);
			if (1 <= label_index && 10 >= label_index)
			{
				_label_img.color = ColorPalettes.SOColor.GetLabelTagColor(label_index);
			}
			// Notes are hidden whenever there is no table model, even if the user has a note.
			if(noteExists == false || _snsDataSet == null)
			{
				_note_obj?.SetActive(false);
				_note_obj_left?.SetActive(false);
				return;
			}
			switch (arrange_type)
			{
				case Alignment.left:
				case Alignment.center:
					_note_obj?.SetActive(true);
					_note_obj_left?.SetActive(false);
					break;
				case Alignment.right:
					_note_obj?.SetActive(false);
					_note_obj_left?.SetActive(true);
					break;
			}
		}

		public void Refresh(bool _IsFolded, int _maxBetHands, HoldemTableViewModel _snsDataSet = null)
		{
			// The cast keeps only the low 16 bits of SiNo before comparing it with 200.
			if (_snsDataSet != null && _seatInfo != null && _seatInfo.IsMySeat && (ushort)_snsDataSet.SiNo >= 200) _sitoutIconAlpha = 0;
			DisplayName(true);
			SetActiveChips(true);
			if (UnityExtensions.IsValid(_winEffect))
			{
				_winEffect.SetActive(false);
			}

			// FOLD表示
			DisplayState( _IsFolded, _maxBetHands );

			_vpip.SetActive(false);

			_vpip_hand_obj.SetActive(false);

			_goPlayerHandValue.SetActive(false);
			_goPlayerHandValue.Clear();

			// SetDisconnectInfo runs after DisplayState and rewrites the chip text from the seat's
			// own info, so reconnecting styling wins over the state just applied.
			ShowLabelInfo(_snsDataSet);

			SetDisconnectInfo();

			// ビスケット非表示
			_bbjResultBiscuit.Hide();
		}

		public void ShowVpipHandHint(bool _vpipActivation, int _conceivedHands, int _expectedEsiValue, int _eeVpipHands)
		{
			// The hint shows only when active, _eeVpipHands is at least 2 and _conceivedHands is
			// between 1 and _expectedEsiValue minus 1. For example, expected 5, conceived 3 and ee
			// 2 gives "5/3".
			if (!_vpipActivation || _eeVpipHands <= 1 || _conceivedHands <= 0 || _conceivedHands >= _expectedEsiValue)
			{
				_vpip_hand_obj.SetActive(false);
				return;
			}
			_vpip_hand_obj.SetActive(true);
				_vpip_hand_text.text = string.Format("{0}/{1}", _expectedEsiValue, _conceivedHands);
		}

		private void DisplayName(bool _active)
		{
			if (UnityExtensions.IsValid(_textName))
			{
				_textName.gameObject.SetActive(_active);
			}
		}

		public void DisplayState(bool _IsFolded, int _maxBetHands, bool _useUserChips = false, bool _hideFlag = false)
		{
            //  席情報が無ければ何もしません.
            if (null == _seatInfo) { return; }
			// By default chips come from the seat's own info. With _useUserChips, they are built
			// from the user's chip count, and a null user leaves the chip text untouched.
			if (!_useUserChips) { DisplayChips(_seatInfo.GetSeatInfo()); }
			else {
            var user = _seatInfo.UserInfo;
			if (user != null)
			{ 
				DisplayChips(new ChipsDisplayInfo(_IsFolded, _maxBetHands,user.Chip));
			}
			}
			SetActiveChips(true);

			if (_seatInfo.IsSittingOut())
			{
				_ctrlComeback.SitOutIconAlpha( _sitoutIconAlpha );
				_ctrlComeback.Show();
			}
			else
			{
				// Hide receives true only when the player has not folded and _hideFlag is set.
				_ctrlComeback.Hide(!_IsFolded && _hideFlag);
			}
		}

		public void ClearHand()
		{
			_goPlayerHandValue.SetActive(false);
			_goPlayerHandValue.Clear();
		}

		public void UpdateUI_VpipHand(bool _vpipActivation, int _conceivedHands, int _expectedEsiValue, int _eeVpipHands)
		{
			// This is the opposite range from ShowVpipHandHint: the text shows when
			// _conceivedHands is at least _expectedEsiValue and _eeVpipHands is at least 1. For
			// example, expected 3 and conceived 5 gives "3/5".
			if (!_vpipActivation || _eeVpipHands <= 0 || _conceivedHands <= 0 || _conceivedHands < _expectedEsiValue )
			{
				_vpip_hand_obj.SetActive(false);
				return;
			}

			_vpip_hand_obj.SetActive(true);
			_vpip_hand_text.text = string.Format("{0}/{1}", _expectedEsiValue, _conceivedHands);
		}

		public void DisplayWinProb( bool active )
		{
			if (!UnityExtensions.IsValid(_winProb) || _seatInfo == null) { DisplayName(true); return; }
			var winProbs = _seatInfo.WinProbs;

			// Name and win probability share the same spot. Probabilities appear, and the name
			// hides, only when active is true and at least one entry is valid.
			if ( !active || winProbs == null || winProbs.Length == 0 || !winProbs.Any(x => x.IsValidWinProb))
			{ 
                DisplayName(true); 
                _winProb.gameObject.SetActive(false);
			}
			else
			{
				DisplayName(false);
				_winProb.gameObject.SetActive(true);
				_winProb.Display( winProbs );
			}
		}

		/// <summary>
		/// 切断中の表示変更※既存のものから生成
		/// </summary>
		public void SetDisconnectInfo()
		{
            //  席情報が無ければ何もしません.
            if (null == _seatInfo) { return; }

            //  名前色を更新
            SetActiveNameColor();

            DisplayChips( _seatInfo.GetSeatInfo() );
		}

		//sitout時間を表示
		public void DisplaySitOutTime(long sitoutTime)
		{
			_ctrlComeback.ShowTimer(sitoutTime);
		}
	}
}
