/*
 * A compact button that stands for one Holdem table in a multi-table strip. Initialize binds it to
 * a table index. Refresh then looks that table up in the TableManager singleton and redraws the
 * focus alpha, the action timer, the status and pot labels with the hole cards, and the background
 * sprite. Card drawing goes through MultiTableButton_Holdem_BackCardDirect in the other partial
 * half, which shares _holdCards and the single DOTween sequence. The sub-menu buttons toggle
 * sit-out-next-big-blind, release the table, or pass the button's index to the click callback.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public partial class MultiTableButton_Holdem : UIMonoBehaviour, IScreenView, IActivatableView
	{
		#region Inspector
		/// <summary>
		/// Sub-menu container: Start hides it, and ShowSubMenu and ShowChangeSubMenu toggle it.
		/// </summary>
		[SerializeField]
		private GameObject _menuGo = null;
		[SerializeField]
		private Button _menuButton = null;
		[SerializeField]
		private Button _sitOutButton = null;
		[SerializeField]
		private Button _sitInButton = null;
		[SerializeField]
		private Button _leaveButton = null;

		[Space(10)]
		[SerializeField]
		private Image _bgImage = null;			
		[SerializeField]
		private Text _potInfoText = null;
		[SerializeField]
		private Text _statesText = null;
		[SerializeField]
		private MultiTableTimer2 _timer = null;

		[SerializeField]
		private HorizontalLayoutGroup _cardLayoutGroup = null;
		[SerializeField]
		private CardObj[] _holdCards = null;

		[Space(10)]
		[SerializeField]
		private GameObject _sittingOutGo = null;
		[SerializeField]
		private GameObject _playGo = null;

		[SerializeField]
		private Image _selectImage = null;

		[SerializeField]
		private CanvasGroup _inGroup = null;
		[SerializeField]
		private CanvasGroup _handGroup = null;
		#endregion

		#region Local Members	
		/// <summary>
		/// Stays -1 until Initialize assigns the table index that every TableManager lookup in this
		/// class uses.
		/// </summary>
		private int _buttonIndex = -1;
		/// <summary>
		/// At most one sequence is held at a time. CreateVisibleTween kills the old one before
		/// starting a new one, so a delayed card reveal from an earlier call cannot run over a
		/// newer one.
		/// </summary>
		private DG.Tweening.Sequence _doTweenSequence = null;
        private void DespawnAllCards()
		{
			// Resets every slot: the frame is hidden, the rank text is emptied and the suit is
			// made transparent.
			for (int i = 0, length = _holdCards.Length; i < length; i++)
			{
				_holdCards[i].HideCardFrame();
				_holdCards[i].ClearCard();
			}
		}

		/// <summary>
		/// Setting the field back to null makes repeated calls harmless.
		/// </summary>
		private void RemoveVisibleTween()
		{
			if (null != _doTweenSequence)
			{
				_doTweenSequence.Kill();
				_doTweenSequence = null;
			}
		}

		private void CreateVisibleTween()
		{
			RemoveVisibleTween();
			_doTweenSequence = DOTween.Sequence();
		}
		#endregion

		/// <summary>
		/// _showSubBtn mirrors the menu's active state so that ShowChangeSubMenu can flip it.
		/// </summary>
		public void ShowSubMenu(bool bSwitch)
		{
			_showSubBtn = bSwitch;
			_menuGo.SetActive(bSwitch);
		}

		public void DisplayState()
		{
			// If the index is not registered, the method returns before touching any label.
			if (!Singleton2<TableManager>.Instance.ContainsTableIndex(_buttonIndex))
				return;

			// Both labels are emptied first. The branches below fill in only what applies, and the
			// last two lines hide any label left blank.
			SittingOutButtonActive();
            _potInfoText.text = string.Empty;
            _statesText.text = string.Empty;

            var pGameController = Singleton2<TableManager>.Instance.GetTable(_buttonIndex) as HoldemTableViewModel;
			if (null != pGameController)
			{
				var user = pGameController.GetMySeat();
				// Pot plus the chips bet in the current round. For example, 1000 in the pot and
				// 150 in bets gives 1150.
				long totalPot = GetTotalPot(_buttonIndex);

				// No seat for the local user means the table is only being watched.
				if (null == user)	// observing
				{
					if (0 < totalPot)
					{
						_potInfoText.text = NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(pGameController.SiNo), pGameController.ClubNo, totalPot);
					}
					_statesText.text = Singleton2<LocalizationManager>.Instance.Translate("lable_multi_table_observing");
                    // Passing true hides both the sitting-out and the play objects.
                    HideSitButtons(true);

                    // Alpha 0 hides the hand area entirely.
                    _handGroup.alpha = 0f;
				}
				else
				{
                    // With no hole cards, the status is chosen in priority order: sitting out,
                    // then waiting for the big blind, then between hands, and otherwise only the
                    // pot.
                    if (0 == user.HoleCards.Count)
                    {
                        if (user.HasState(SitDownState.SD_SITOUT))
                        {
                            if (0 < totalPot)
                            {
                                _potInfoText.text = NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(pGameController.SiNo), pGameController.ClubNo, totalPot);
                            }
                            _statesText.text = Singleton2<LocalizationManager>.Instance.Translate("label_sitting_out");
                        }
                        else if (null != pGameController.Model.WaitBB && pGameController.Model.WaitBB.btn_show)
                        {
                            if (0 < totalPot)
                            {
                                _potInfoText.text = NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(pGameController.SiNo), pGameController.ClubNo, totalPot);
                            }
                            _statesText.text = Singleton2<LocalizationManager>.Instance.Translate("lable_multi_table_waitbb");
                        }
                        else if(pGameController.TableState <= TableState.CO_STATE_GAME_END || pGameController.TableState >= TableState.CO_STATE_END)
                        {
                            // Face-down placeholders are passed with isBackOpen false. The direct
                            // draw hides back cards, so for a two-card game both frames end up
                            // hidden and the stage number is recorded.
                            if (TableState.CO_STATE_NONE != pGameController.TableState)
                            {
                                List<Card> cardList = new List<Card>();
                                byte holdCardCnt = CardExtensions.GetHoleCardCount(pGameController.Game);
                                for (byte i = 0; i < holdCardCnt; i++)
                                {
                                    cardList.Add(new Card(CardRank.Back, CardSuit.Back));
                                }
                                MultiTableButton_Holdem_BackCardDirect(pGameController.StageNo, cardList, false);
                            }                            
                        }
                        else if (0 < totalPot)
						{
							_potInfoText.text = NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(pGameController.SiNo), pGameController.ClubNo, totalPot);
						}

                        // The hand area stays hidden on every path without hole cards.
                        _handGroup.alpha = 0f;
                    }
					else if (null != user.HoleCards && 0 < user.HoleCards.Count)
					{
						// From ALLIN_DEAL through END inclusive, the real hole cards are passed
						// for a reveal. The reveal is instant when the user is not playing.
						if (TableState.CO_STATE_ALLIN_DEAL <= pGameController.TableState && TableState.CO_STATE_END >= pGameController.TableState)
						{
							MultiTableButton_Holdem_BackCardDirect(pGameController.StageNo, user.HoleCards, true, user.IsNotPlaying());
						}
						else
						{
							// Before that window only placeholders are sent, so the user's own
							// cards stay hidden on this button.
							List<Card> cardList = new List<Card>();
							byte holdCardCnt = CardExtensions.GetHoleCardCount(pGameController.Game);
							for (byte i = 0; i < holdCardCnt; i++)
							{
								cardList.Add(new Card(CardRank.Back, CardSuit.Back));
							}
							MultiTableButton_Holdem_BackCardDirect(pGameController.StageNo, cardList, false);
						}

                        // The hand is dimmed to 0.4 for a user who is not playing or once the
                        // table reaches END, and is fully opaque otherwise.
                        _handGroup.alpha = user.IsNotPlaying() || pGameController.TableState == TableState.CO_STATE_END ? 0.4f : 1f;
                    }
				}
			}

            // A label is shown only when its text is non-blank after the branches above.
            _potInfoText.gameObject.SetActive(!string.IsNullOrWhiteSpace(_potInfoText.text));
            _statesText.gameObject.SetActive(!string.IsNullOrWhiteSpace(_statesText.text));
        }

		/// <summary>
		/// Shows the countdown only for the local user's seat, only for turnWaitTime or
		/// turn_time_bank timers, and only while seconds remain.
		/// </summary>
		public void DisplayTimer()
		{
			if (!Singleton2<TableManager>.Instance.ContainsTableIndex(_buttonIndex) || null == _timer)
				return;
			var pGameController = Singleton2<TableManager>.Instance.GetTable(_buttonIndex) as HoldemTableViewModel;
			if (null != pGameController)
			{
				var user = pGameController.GetMySeat();
				if (null == user)
				{
					_timer.gameObject.SetActive(false);
					return;
				}
                var timer = user.Timer;
                var timeType = user.TimerType;
                
                if (timeType == ActionTimerType.straddle_raise_wait_time)
                {
                    _timer.gameObject.SetActive(false);
                }
                else if(timeType != ActionTimerType.turnWaitTime && timeType != ActionTimerType.turn_time_bank)
                {
                    _timer.gameObject.SetActive(false);
                    return;
                }

				// Zero or negative remaining time hides the timer instead of starting it.
				if (0 >= user.GetRemainingSeconds())
				{
					_timer.gameObject.SetActive(false);
					return;
				}
				_timer.PlayTimer(timer, timeType);
			}
		}

        private bool _showSubBtn = false;
        public void ShowChangeSubMenu()
		{
			ShowSubMenu(!_showSubBtn);
		}

		#region Refresh
		/// <summary>
		/// Focus alpha, then timer, then state and cards, then background and pot text colour.
		/// </summary>
		public void Refresh()
		{
			SetFocusedAlpha(Singleton2<TableManager>.Instance.FocusedGCIndex == _buttonIndex);
			DisplayTimer();
			DisplayState();
            DisplayBg();
		}

        public void OnAppFocusChanged(bool bPause)
        {
        }

        public void SetAppPause(bool bPause)
        {

        }

        /// <summary>
        /// Once the connection drops, the countdown is hidden.
        /// </summary>
        public void OnGSDisconnect()
		{
			_timer.gameObject.SetActive(false);
		}
		#endregion Refresh

		#region Sitout Temp Off
		/// <summary>
		/// With a seat that is sitting out or marked to sit out at the next big blind, _playGo (sit
		/// back in) is shown; otherwise _sittingOutGo is shown. With no table or no seat, both stay
		/// hidden.
		/// </summary>
		public void SittingOutButtonActive()
		{
            SetFocusedAlpha(Singleton2<TableManager>.Instance.FocusedGCIndex == _buttonIndex);
            bool isSitOut = false;
            bool isWaitBB = false;
            var pGameController = Singleton2<TableManager>.Instance.GetTable(_buttonIndex) as HoldemTableViewModel;
            if (null != pGameController)
            {
                var user = pGameController.GetMySeat();
                if(null != user)
                {
                    isWaitBB = user.HasState(SitDownState.SD_SITOUT) || user.SitOutNextBB;
                    isSitOut = !isWaitBB;
                }
            }
            _sittingOutGo.SetActive(isSitOut);
            _playGo.SetActive(isWaitBB);
		}

		/// <summary>
		/// The default false shows both objects, and true hides both.
		/// </summary>
		private void HideSitButtons(bool hide = false)
		{
			_sittingOutGo.SetActive(!hide);
			_playGo.SetActive(!hide);
		}
		#endregion Sitout Temp Off

        /// <summary>
        /// Explicit interface members pass back this component's own GameObject and Transform.
        /// </summary>
        GameObject IActivatableView.gameObject { get { return base.gameObject; } }
        Transform IActivatableView.transform { get { return base.transform; } }

        /// <summary>
        /// Sit-in and sit-out share one handler, which reads _sittingOutGo.activeSelf to decide
        /// which way to switch.
        /// </summary>
        private void Start()
        {
            _menuGo.SetActive(false);
            _timer.gameObject.SetActive(false);

            _sitOutButton.onClick.AddListener(_OnClickSitOutButton);
            _sitInButton.onClick.AddListener(_OnClickSitOutButton);
            _leaveButton.onClick.AddListener(_OnClickLeaveButton);
            _menuButton.onClick.AddListener(_OnClickMenuButton);
        }

        /// <summary>
        /// Must run before Refresh, or every lookup uses index -1.
        /// </summary>
        public void Initialize(int buttonIndex, Action<int> onClick)
        {
            _buttonIndex = buttonIndex;
            _onClick = onClick;
        }

        #region private method
        /// <summary>
        /// Returns 0 when the index has no Holdem table.
        /// </summary>
        private long GetTotalPot(int buttonIndex)
        {
            var pGameController = Singleton2<TableManager>.Instance.GetTable(buttonIndex) as HoldemTableViewModel;
            if (null != pGameController)
            {
                return pGameController.TotalPot + pGameController.SumCurrentBetChips();
            }
            return 0;
        }

        /// <summary>
        /// Picks the background sprite and the pot text colour as a pair. Club number zero chooses
        /// among bounty, public final and public. Any other club number chooses among final table,
        /// bounty, six-plus, Omaha and NLH, in that order. If the atlas returns no sprite, the
        /// current one is kept.
        /// </summary>
        private void DisplayBg()
        {
            Sprite sprite = null;
            HoldemTableViewModel controller;
            if (!Singleton2<TableManager>.Instance.TryGetTableAt<HoldemTableViewModel>(_buttonIndex, out controller))
            {
                return;
            }
            string textureName = string.Empty;
            if (NumberFormatting.IsZero(controller.ClubNo))
            {
                if (controller.Tournament.HasBounty())
                {
                    textureName = "ggi_img_MultiTable_Bg_Bounty";
                    _potInfoText.color = ColorPalettes.SOColor.GetEtcColor(ColorTableObject.EtcColorType.MultiButtonBounty);
                }
                else if (controller.Tournament.IsPublicFinalStage)
                {
                    textureName = "ggi_img_MultiTable_Bg_PublicFinal";
                    _potInfoText.color = ColorPalettes.SOColor.GetEtcColor(ColorTableObject.EtcColorType.MultiButtonPublicFinal);
                }
                else
                {
                    textureName = "ggi_img_MultiTable_Bg_Public";
                    _potInfoText.color = ColorPalettes.SOColor.GetEtcColor(ColorTableObject.EtcColorType.MultiButtonPublic);
                }
            }
            else if (ObsProperty<bool>.ImplicitToValue(controller.Tournament.FinalTable))
            {
                textureName = "ggi_img_MultiTable_Bg_Final";
                _potInfoText.color = ColorPalettes.SOColor.GetEtcColor(ColorTableObject.EtcColorType.MultiButtonFinalStage);
            }
            else if (controller.Tournament.HasBounty())
            {
                textureName = "ggi_img_MultiTable_Bg_Bounty";
                _potInfoText.color = ColorPalettes.SOColor.GetEtcColor(ColorTableObject.EtcColorType.MultiButtonBounty);
            }
            else if (GameVariant2.SixPlusHo == controller.Game)
            {
                textureName = "ggi_img_MultiTable_Bg_SHO";
                _potInfoText.color = ColorPalettes.SOColor.GetEtcColor(ColorTableObject.EtcColorType.MultiButtonSixPlus);
            }
            else if (PokerGameExtensions.IsOmahaVariant(controller.Game))
            {
                textureName = "ggi_img_MultiTable_Bg_PLO";
                _potInfoText.color = ColorPalettes.SOColor.GetEtcColor(ColorTableObject.EtcColorType.MultiButtonPlo);
            }
            else
            {
                textureName = "ggi_img_MultiTable_Bg_NLH";
                _potInfoText.color = ColorPalettes.SOColor.GetEtcColor(ColorTableObject.EtcColorType.MultiButtonNlh);
            }
            sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", textureName);
            if (sprite != null)
            {
                _bgImage.sprite = sprite;
            }
        }
         

        /// <summary>
        /// Focused gives full alpha. Unfocused gives 0.8 on the whole group and 0.6 on the pot text
        /// and the selection image; only the alpha channel of each colour is changed.
        /// </summary>
        private void SetFocusedAlpha(bool focused)
        {
            _inGroup.alpha = focused ? 1f : 0.8f;

            Color col = _potInfoText.color;
            col.a = focused ? 1f : 0.6f;
            _potInfoText.color = col;

            col = _selectImage.color;
            col.a = focused ? 1f : 0.6f;
            _selectImage.color = col;
        }
        #endregion //private method

        #region event
        /// <summary>
        /// Passes true while the sit-out button is showing, which asks to sit out at the next big
        /// blind. The button and the tabs are refreshed only when the controller returns true.
        /// </summary>
        private void _OnClickSitOutButton()
        {
            HoldemTableViewModel controller = Singleton2<TableManager>.Instance.GetTable(_buttonIndex) as HoldemTableViewModel;
            if (null != controller && controller.SetSitOutNextBB(_sittingOutGo.activeSelf))
            {
                SittingOutButtonActive();
                Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnChangeTab(0, 0);
            }
        }
        
        /// <summary>
        /// Releasing the table view model is the whole leave action from this button.
        /// </summary>
        private void _OnClickLeaveButton()
        {
            HoldemTableViewModel pGameController = Singleton2<TableManager>.Instance.GetTable(_buttonIndex) as HoldemTableViewModel;
            if (null != pGameController)
            {
                pGameController.Release();
            }
        }

        /// <summary>
        /// Storage behind the _onClick property; Initialize sets it.
        /// </summary>
        private Action<int> _onClickAction;
        private Action<int> _onClick
        { get { return _onClickAction; } set { _onClickAction = value; } }
        /// <summary>
        /// The callback receives this button's table index, so one handler can serve many buttons.
        /// </summary>
        private void _OnClickMenuButton()
        {
            _onClick?.Invoke(_buttonIndex);
        }
		#endregion
	}
}
