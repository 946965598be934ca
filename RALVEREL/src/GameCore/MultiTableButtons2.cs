/*
 * Drives a row of per-table buttons and three shared command buttons (hand history, exit,
 * authorization) for a multi-table view. Awake gives each table button its slot index and a click
 * callback, then calls OnChangeTab to close all submenus and run a first Refresh. The per-index
 * handlers check the slot with CheckValidGCIndex and then redraw that one MultiTableButton. The
 * command buttons act on the table that GetFocusedTable resolves through TableManager. The exit
 * button shows only when two flags are both true: _canUseExitButton, set in Refresh from the
 * focused table's type, and _exitButtonEnabled, set in LateUpdate from the popup system status.
 */
namespace RALVEREL {
    using UnityEngine;
    using UnityEngine.UI;


    using UnityEngine.Serialization;

    using UnityEngine.EventSystems;
    using TMPro;

    public class MultiTableButtons2 : UIMonoBehaviour {

        #region Inherited

		// Use this for initialization
		private void Awake() {

			// The loop index becomes each button's slot index, so the array order must match the
			// GCIndex values passed to the handlers below. SetTableButtons receives that index
			// back on click.
			for (int i = 0, iMax = this._tableButtons.Length; i < iMax; i++) {

			    this._tableButtons[i].Initialize(i, this.SetTableButtons);
			}

			// Refresh returns early if the object is inactive or no page controller is valid yet,
			// so this first pass may draw nothing.
			this.OnChangeTab(0, 0);

			this._handHistoryBtn.onClick.AddListener(this.OnClickHandHistoryButton);
			this._exitButton.onClick.AddListener(this.OnClickExitButton);
			this._authorizationBtn.onClick.AddListener(this.OnClickAuthorizationButton);
		}

		/*---------------------------------------------------------------------*/

        private void LateUpdate() {

			// Exit button tracking runs only in a test process, and only for tables where the exit
			// button can be used.
			if (AppEnvironment.IsTestProcess() == true) {

				if (this._canUseExitButton == true) {

					var systemStatus = Singleton2<PopupManager3>.Instance.GetSystemStatus();

					// A system status of 0 enables the button and any other value disables it. The
					// flag changes only on a transition, so UpdateExitButtonState runs once per
					// change, not every frame.
					if (systemStatus == 0) {

						if (this._exitButtonEnabled == false) {

							this._exitButtonEnabled = true;
							this.UpdateExitButtonState();
						}

					} else {

						if (this._exitButtonEnabled == true) {

							this._exitButtonEnabled = false;
							this.UpdateExitButtonState();
						}
					}
				}
			}
        }

        #endregion

        #region Functions

		public void Refresh() { if (this.gameObject.activeSelf == false || UnityExtensions.IsValid(Singleton2<GameViewRegistry>.Instance.GetPageController()) == false) { return; }

			for (int i = 0, iMax = this._tableButtons.Length; i < iMax; i++) {

			    this._tableButtons[i].Refresh();
			}

            this.UpdateAuthorizationBtn(Singleton2<TableManager>.Instance.FocusedGCIndex);

			IPooledTableView table;

			// With no focused table, the hand history button keeps whatever active state it had
			// before; only the exit flag is cleared.
			if (this.GetFocusedTable(out table) == true) {

				this._handHistoryBtn.gameObject.SetActive(table is HoldemTableViewModel);
				this._canUseExitButton = ( table is CasinoGameEntry );

			} else {

				this._canUseExitButton = false;
			}

			// Applied on every refresh, because _canUseExitButton may have changed even when
			// _exitButtonEnabled did not.
			this.UpdateExitButtonState();
		}

        /// <summary>
        /// The GCIndex argument is only bounds-checked. The table actually examined is always the
        /// focused one from GetFocusedTable. The button stays hidden unless that table is a
        /// HoldemTableViewModel with club data and a valid view.
        /// </summary>
        public void UpdateAuthorizationBtn(int GCIndex) {

            if (this.CheckValidGCIndex(GCIndex) == false) { return; }

            IPooledTableView focusedTable;
            HoldemTableViewModel table = null;

            if (this.GetFocusedTable(out focusedTable) == true) {

                table = focusedTable as HoldemTableViewModel;
            }

            if (table is null || table.ClubDataInfo == null || UnityExtensions.IsValid(table.View) == false) {

                this._authorizationBtn.gameObject.SetActive(false);
                return;
            }

            bool shouldActive = false;

            // With authorized buy-in off, the table's pending flag is cleared, so the exclamation
            // object is hidden along with the button.
            if (table.ClubDataInfo.authorized_buyin_on == false) {

                table._buyin_authorization_exist = false;

            } else {

			    // A union number of 0 or less takes the club rule: a cash table where the club
			    // info shows manager or master. Otherwise the rule is a cash table where
			    // CanMakeUnionGame returns true.
			    if (Singleton2<ClubLobbyManager>.Instance.GetUnionNo(table.ClubNo) <= 0) {

					shouldActive = PokerGameExtensions.IsCashTable(table.SiNo) == true && ClubPermissions.IsManagerOrMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(table.ClubNo)) == true;

				} else {

					shouldActive = PokerGameExtensions.IsCashTable(table.SiNo) == true && table.CanMakeUnionGame() == true;
				}
			}

            this._authorizationBtn.gameObject.SetActive(shouldActive);
            // The exclamation object follows the table's flag independently of shouldActive.
            this._authorizationExclamationObj.SetActive(table._buyin_authorization_exist);
        }

        /// <summary>
        /// Like the other per-index handlers, this ignores an out-of-range index or a null slot and
        /// redraws only that button.
        /// </summary>
        public void OnTableEnter(HoldemTableViewModel table) {

            var GCIndex = table.GCIndex;

            if (this.CheckValidGCIndex(GCIndex) == false) { return; }

			this._tableButtons[GCIndex].DisplayState();
        }

        /// <summary>
        /// No index is passed, so every button and every command button is rebuilt through Refresh.
        /// </summary>
        public void OnTableRemove() {
            this.Refresh();
        }

        public void OnChangeHoleCards(int GCIndex) {

            if (this.CheckValidGCIndex(GCIndex) == false) { return; }

			this._tableButtons[GCIndex].DisplayState(); 
        }

        public void OnChangeState(int GCIndex) {

            if (this.CheckValidGCIndex(GCIndex) == false) { return; }

			this._tableButtons[GCIndex].DisplayState(); 
        }

        public void OnChangeTotalPot(int GCIndex) {

            if (this.CheckValidGCIndex(GCIndex) == false) { return; }

			this._tableButtons[GCIndex].DisplayState(); 
        }

        public void OnStageClear(int GCIndex) {

            if (this.CheckValidGCIndex(GCIndex) == false) { return; }

			this._tableButtons[GCIndex].DisplayState(); 
        }

        public void UpdateDisp(int GCIndex) {

            if (this.CheckValidGCIndex(GCIndex) == false) { return; }

			this._tableButtons[GCIndex].DisplayState(); 
        }
        
        public void OnSeatOutStateChanged() {
            PageController pageController;
            // Only the presence of a page controller is checked here, whereas Refresh also
            // requires it to be valid.
            if (this.gameObject.activeSelf == false || Singleton2<GameViewRegistry>.Instance.TryGetPageController(out pageController) == false) {
                return;
            }

			for (int i = 0, iMax = this._tableButtons.Length; i < iMax; i++) {
                this._tableButtons[i].SittingOutButtonActive();
            }
        }

        public void OnChangeTimer(int GCIndex) {

			// Timer updates are skipped whenever the object is inactive in the hierarchy, a
			// stricter test than the activeSelf check in Refresh.
			if (this.gameObject.activeInHierarchy == false) { return; }

            if (this.CheckValidGCIndex(GCIndex) == false) { return; }

			this._tableButtons[GCIndex].DisplayTimer();
        }

        public void OnGSDisconnect(int GCIndex) {

            if (this.CheckValidGCIndex(GCIndex) == false) { return; }

			this._tableButtons[GCIndex].OnGSDisconnect(); 
        }

        /// <summary>
        /// Every submenu is closed before Refresh, so switching tabs never leaves a submenu open.
        /// </summary>
        public void OnChangeTab(int tabSetIndex, int tabIndex) {

			for (int i = 0; i < this._tableButtons.Length; i++) {

				this._tableButtons[i].ShowSubMenu(false);
            }

            this.Refresh();
        }
        
        public void SetDim(bool isActive, float alpha = 150f) {

            this._dim_obj.gameObject.SetActive(isActive);
            // Alpha is given on a 0-255 scale and divided by 255, so the default 150 gives about
            // 0.59. The RGB values are kept as they were.
            this._dim_obj.color = new Color(this._dim_obj.color.r, this._dim_obj.color.g, this._dim_obj.color.b, alpha / 255f);
        }

        /// <summary>
        /// The two groups are exclusive: passing true shows the tournament buttons and hides the
        /// table info and history buttons, and false does the reverse.
        /// </summary>
        public void TournamentButtonActive(bool active) {

			for (int i = 0, iMax = this._table_info_history_btn.Length; i < iMax; i++) {
				this._table_info_history_btn[i].SetActive(active == false);
			}

			for (int i = 0, iMax = this._tournament_info_btn.Length; i < iMax; i++) {
				this._tournament_info_btn[i].SetActive(active);
			}
        }

        #endregion

        #region Components
        
        [SerializeField]
        private MultiTableButton[] _tableButtons;

        [SerializeField]
        private GameObject[] _table_info_history_btn;

        [SerializeField]
        private GameObject[] _tournament_info_btn;

        [SerializeField]
        private Image _dim_obj;

        [Header("Commands")]
        [SerializeField]
        private Button _handHistoryBtn;

        [SerializeField]
        private Button _exitButton;

        [SerializeField]
        private Button _authorizationBtn;
        [SerializeField]
        private GameObject _authorizationExclamationObj;

        #endregion

        #region Member Variables
        
        private bool _canUseExitButton; // 현재 exit 버튼을 사용할 수 있는 상태인가 (슬롯 카지노일 경우 true)
        private bool _exitButtonEnabled; // Exit 버튼이 활성화 되어 있는지 여부

        #endregion
        
        #region Private Function

		/// <summary>
		/// Returns true only when the array exists, the index lies in 0 to Length-1, and that slot
		/// is non-null. With four buttons, for example, -1 and 4 both return false.
		/// </summary>
		private bool CheckValidGCIndex(int GCIndex) {

			if (this._tableButtons == null) {
				return false;
			}

			if (0 <= GCIndex && GCIndex < this._tableButtons.Length) {

				// Reads as "the slot is null", which makes the result false.
				if (null != this._tableButtons[GCIndex] == false) {
					return false;
				}

				return true;

			} else {

				return false;
			}
		}

		private void UpdateExitButtonState() {

			UnityExtensions.SetActiveIfChanged(this._exitButton.gameObject, ( this._exitButtonEnabled == true && this._canUseExitButton == true ));
		}

		/// <summary>
		/// A FocusedGCIndex of -1 means nothing is focused, and a key of -1L means no table sits in
		/// that slot. The method returns true only when a table object is found, and table is null
		/// whenever it returns false.
		/// </summary>
		private bool GetFocusedTable(out IPooledTableView table) {

			table = null;

			if (UnityExtensions.IsValid(Singleton2<GameViewRegistry>.Instance.GetPageController()) == false) {
				return false;
			}

			var GCIndex = Singleton2<TableManager>.Instance.FocusedGCIndex;

			if( GCIndex == -1 ) {
				return false;
			}

			var t3Key = Singleton2<TableManager>.Instance.GetTableGcKey(GCIndex);

			if( -1L == t3Key ) {
				return false;
			}

			table = Singleton2<TableManager>.Instance.FindTableByGcKey(t3Key);

			return (table != null);
		}

        /// <summary>
        /// Click callback given to each table button. If nothing is focused, the click is ignored.
        /// A slot with no table opens the multi-table popup unless it is already open. Another
        /// occupied slot moves focus there. The focused slot opens its change submenu and closes
        /// all the others.
        /// </summary>
        private void SetTableButtons(int index) {
            int FocusedGCIndex = Singleton2<TableManager>.Instance.FocusedGCIndex;
            if (FocusedGCIndex == -1) { return; }
            if (Singleton2<TableManager>.Instance.ContainsTableIndex(index) == false) {
                if (UnityExtensions.IsValid(Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameMultiTable, -1L)) == true) {
                    return;
                }
                // pickedTable is null when the focused table is not a Holdem table, and then the
                // slot casino popup opens with zero arguments. Otherwise the Holdem popup opens
                // for the focused table's club.
                var pickedTable = Singleton2<TableManager>.Instance.GetTable(FocusedGCIndex) as HoldemTableViewModel;
                if (pickedTable is null) {
                    Singleton2<PopupManager3>.Instance.OpenMultiTablePopup(GameCategory.SlotCasino, 0, 0);
                    return;
                }
                Singleton2<PopupManager3>.Instance.OpenMultiTablePopup(GameCategory.Holdem, pickedTable.ClubNo, 0);
            }
            else {
                if (index != Singleton2<TableManager>.Instance.FocusedGCIndex) {
                    // Focus is moved only; the submenus are left as they are.
                    Singleton2<TableManager>.Instance.RaiseMoveTable(index, false);
                }
                else {
                    for (int i = 0, iMax = this._tableButtons.Length; i < iMax; i++) {
                        if (index == i) {
                            this._tableButtons[i].ShowChangeSubMenu();
                        } else {
                            this._tableButtons[i].ShowSubMenu(false);
                        }
                    }
                }
            }
        }

        #endregion

        #region Event

        private void OnClickHandHistoryButton() {

			IPooledTableView table;

			if (this.GetFocusedTable(out table) == false) {
				return;
			}

			var holdemTable = table as HoldemTableViewModel;

			if (holdemTable != null && UnityExtensions.IsValid(holdemTable.View) == true) {

				holdemTable.View.OnClickHandHistoryButton();
			}
		}

        private void OnClickExitButton() {

			IPooledTableView table;

			if (this.GetFocusedTable(out table) == false) {
				return;
			}

			var slotTable = table as CasinoGameEntry;

			if (slotTable != null) {

			    // The slot table is released first, so Count reflects the removal. If no tables
			    // remain, the multi-table popup is closed when it is open.
			    slotTable.Release();

				In_Game_Multi_Table_Popup popup;

			    if (Singleton2<TableManager>.Instance.Count == 0 && Singleton2<PopupManager3>.Instance.TryGetPopup<In_Game_Multi_Table_Popup>(PopupType2.InGameMultiTable, out popup, -1L) == true) {
			        popup.ClosePopup(false);
			    }
			}
		}

        private void OnClickAuthorizationButton() {

            IPooledTableView table;

            if (this.GetFocusedTable(out table) == false) {
                return;
            }

            var hobbyTable = table as HoldemTableViewModel;

            // The click is forwarded only to a Holdem table whose view is still valid; for any
            // other focused table it does nothing.
            if (hobbyTable != null && UnityExtensions.IsValid(hobbyTable.View) == true) {

				hobbyTable.View.OnClickAuthorizationButton();
            }
        }

        #endregion
    }
}
