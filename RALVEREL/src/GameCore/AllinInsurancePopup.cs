/*
 * Presents an all-in insurance offer from a propose packet: the out cards appear as a selectable
 * grid, a premium range is derived from the pot and collateral, and the player's choice is sent
 * back over the network. ShowPopup reads the packet and table parameters, builds the card list,
 * then initSliderValue computes slider bounds and a starting amount. A coroutine sends a timeout
 * or cancel result when the packet's remaining seconds run out. _outs_cnt, the number of selected
 * cards, drives every multiplier lookup, so each card toggle recomputes bounds and amount. Slider
 * moves snap the amount to a unit step and save premium and investment on the table view model,
 * where a reopened popup in the same stage and table state finds them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using SuperScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class AllinInsurancePopup : BasePopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.AllinInsurance;

        [SerializeField] private TimeSlider_Stick _time_slider;
        [SerializeField] private LoopListView2 _view;
        [SerializeField] private GameObject _item_go;
        [SerializeField] private Text _select_outs_text;
        [SerializeField] private Text _odds_text;
        [SerializeField] private Text _premium_text;
        [SerializeField] private Text _payout_text;
        [SerializeField] private GameObject _mandatory_msg_obj;
        [SerializeField] GameObject _close_btn_obj;
        [SerializeField] Text _confirm_text;
        [SerializeField] private Slider _premiunm_slider;
        [SerializeField] private Slider _investment_slider;
        [SerializeField] private GameObject _command_obj;
        [SerializeField] private GameObject _auto_insurance_msg_obj;
        [SerializeField] private GameObject _panel_obj;

        /// <summary>
        /// Stays -1 until ShowPopup reads it; it is only passed to the chip formatting calls.
        /// </summary>
        private int _club_no = -1;
        /// <summary>
        /// Together with _table_state, this stamps the saved AiiData and is compared against it to
        /// decide whether saved slider values can be restored.
        /// </summary>
        private long _stage_no;

        /// <summary>
        /// One out card. Tie is true for cards taken from the chop list. When the card is
        /// unselected, card_no is the raw value sent back. The constructor leaves card_no at zero;
        /// setCollectionItems uses the default constructor and sets every field itself.
        /// </summary>
        private struct CardItem // 서버에서 보내주는 리스트 데이터
        {
            public ushort card_no;
            public string name;
            public bool selected;
            public bool force_selected; // 포스 선택 여부
            public bool Tie;

            public CardItem(string name, bool selected, bool forceSelected, bool tie) : this()
            {
                this.name = name;
                this.selected = selected;
                this.force_selected = forceSelected;
                this.Tie = tie;
            }
        };

        /// <summary>
        /// Lose-list cards come first, then chop-list cards, so a list index is the item_index used
        /// by the grid cells and by OnClickItemSelect.
        /// </summary>
        private List<CardItem> _items = new List<CardItem>();
        /// <summary>
        /// Compared with the total card count, not the selected count: with 10 lose and 4 chop
        /// cards, all 14 cards are marked force_selected.
        /// </summary>
        private const int _c_force_selected_cnt = 14; // 아웃츠 14개 이상 포스 선택
        private const int _c_item_count_per_row = 7;// 한줄에 아이템 갯수
        private int _item_cnt; // 아웃츠 갯수
        /// <summary>
        /// setCollectionItems sets this to 0, so only the first entry of insurDataList is ever
        /// read.
        /// </summary>
        private int _pk_idx;
        PokerPackets3.P_AII_Propose_CMD _pk;
        TableState _table_state;
        GameVariant2 _game;

        /// <summary>
        /// Starts equal to _item_cnt. OnClickItemSelect refuses to clear the last selected card, so
        /// toggling keeps it at 1 or more.
        /// </summary>
        private int _outs_cnt;

        /// <summary>
        /// min and max are the premium slider bounds; unit is the step that slider values snap to.
        /// </summary>
        private struct SliderInfo
        {
            public long min;
            public long max;
            public long unit;
        }

        private SliderInfo _slider_info;
        /// <summary>
        /// This is the premium that is shown and sent. It comes from recommendInvestAmount, from
        /// slider snapping, or from the mandatory premium in OnClickSkip.
        /// </summary>
        private long _selected_amount;

        // 슬라이더 값을 변경 시키기 전에 값을 바꿔줌
        private void initSliderValue(bool isInit = false)
        {
            // 슬라이더 value 변경을 막는다
            _premiunm_slider.onValueChanged.RemoveAllListeners();

            // 변경된 아웃츠 갯수에 따른 최대 금액 계산
            calcProduct();

            // 변경된 값으로 slider 설정
            initSliderInfo();

            // Both ranges are set before any value, so Unity's slider does not clamp the new value
            // against the previous range. The listener is already removed, so these assignments do
            // not run OnChangeSlideValue halfway through the update.
            _premiunm_slider.minValue = _slider_info.min;
            _premiunm_slider.maxValue = _slider_info.max;
            _investment_slider.minValue = _slider_info.min;
            _investment_slider.maxValue = _slider_info.max;

            // A card toggle (isInit false), or saved data from another stage or table state, gets
            // a fresh recommendation. Otherwise the premium and investment saved earlier are
            // restored, and OnChangeSlideValue is called by hand because the listener is detached.
            if (isInit == false || checkupPktAIIDataIsSame() == false)
            {
                _selected_amount = recommendInvestAmount();
                _premiunm_slider.value = _selected_amount;
                _investment_slider.value = _selected_amount;
            }
            else
            {
                // getAIIData yields zeros when the table or its data is missing; the slider then
                // clamps zero up to min.
                long investmentBuf = 0;
                long premiunmBuf = 0;
                getAIIData(out premiunmBuf, out investmentBuf);

                _premiunm_slider.value = premiunmBuf;
                _investment_slider.value = investmentBuf;

                OnChangeSlideValue();
            }

            // 슬라이더 value 변경 리스너를 등록
            _premiunm_slider.onValueChanged.AddListener(OnChangeSlideValue);

            // With false, calcAndView shows _selected_amount as it is, without recalculating it.
            calcAndView(false);
            setMandatoryMsgVisible();
        }

        /// <summary>
        /// Adapter matching the slider's float event signature. It ignores the value and reads the
        /// slider directly.
        /// </summary>
        private void OnChangeSlideValue(float f)
        {
            OnChangeSlideValue();
        }

        private void setSelectOutsText()
        {
            _select_outs_text.text =
                $"{Singleton2<LocalizationManager>.Instance.Translate("label_ai_select_outs")} <color=#89FF3A>{_outs_cnt}</color> / {_item_cnt}";
        }

        private int getXItemCount()
        {
            // Ceiling division by seven, the same count as _c_item_count_per_row: 15 cards give 2
            // + 1 = 3 rows, and 14 cards give exactly 2.
            return _item_cnt / 7 + (_item_cnt % 7 == 0 ? 0 : 1);
        }

        /// <summary>
        /// Row callback for LoopListView2. Row _xindex covers items _xindex*7 through _xindex*7+6;
        /// with 15 cards, row 2 shows only item 14 and hides its other six cells.
        /// </summary>
        private LoopListViewItem2 OnGetItemByXIndex(LoopListView2 _l2xRef, int _xindex)
        {
            if (_xindex < 0)
            {
                return null;
            }

            // 아이템 GO 기반으로 아이템 생성
            LoopListViewItem2 _item = _l2xRef.NewListViewItem(_item_go.name);
            item_AllinInsurance_CardInfo[] _infos = _item.GetComponentsInChildren<item_AllinInsurance_CardInfo>(true);
            if (_infos != null)
            {
                // 한 줄에 표시될 개수만큼 아이템 표시
                for (int i = 0; i < _c_item_count_per_row; i++)
                {
                    // Guards against a row prefab that has fewer than seven card cells.
                    if (i < _infos.Length)
                    {
                        // 아이템 인덱스 계산
                        int item_index = _xindex * _c_item_count_per_row + i;
                        if (item_index < _item_cnt)
                        {
                            _infos[i].gameObject.SetActive(true);
                            // SetItem runs only when IsInit reports false. UpdateItem runs on
                            // every call so the cell shows the current selected flag.
                            if (false == _infos[i].IsInit())
                            {
                                _infos[i].SetItem(item_index, OnClickItemSelect, _items[item_index].name,
                                    _items[item_index].Tie, _items[item_index].force_selected);
                            }

                            _infos[i].UpdateItem(_items[item_index].selected);
                        }
                        else
                        {
                            _infos[i].gameObject.SetActive(false);
                        }
                    }
                }
            }
            return _item;
        }

        /// <summary>
        /// Rebuilds _items from the first insurance entry and resets the selection so every card
        /// counts as an out. isForceSelectedAll is true when a mandatory premium exists or the
        /// player skips.
        /// </summary>
        private void setCollectionItems(bool isForceSelectedAll = false)
        {
            _pk_idx = 0;
            _item_cnt = _pk.insurDataList[_pk_idx].outsLoseCardValList.Count +
                        _pk.insurDataList[_pk_idx].outsChopCardValList.Count;
            // All cards start selected, so the first calcProduct call takes the all-selected
            // branch.
            _outs_cnt = _item_cnt;
            _items.Clear();
            foreach (UInt16 outs_lose_pot in _pk.insurDataList[_pk_idx].outsLoseCardValList)
            {
                CardItem data = new CardItem();

                Card card = new Card(outs_lose_pot);
                data.name = CardExtensions.GetCardImageName(card, ThemeStyle.Auto);
                data.selected = true;
                data.force_selected = isForceSelectedAll || _c_force_selected_cnt <= _item_cnt;
                data.Tie = false;
                data.card_no = outs_lose_pot;

                _items.Add(data);
            }

            foreach (ushort outs_chop_pot in _pk.insurDataList[_pk_idx].outsChopCardValList)
            {
                CardItem data = new CardItem();
                Card card = new Card(outs_chop_pot);
                data.name = CardExtensions.GetCardImageName(card, ThemeStyle.Auto);
                data.selected = true;
                data.force_selected = isForceSelectedAll || _c_force_selected_cnt <= _item_cnt;
                // Chop-list cards carry Tie = true so their cells can mark them apart from
                // lose-list cards.
                data.Tie = true;
                data.card_no = outs_chop_pot;

                _items.Add(data);
            }
        }

        /// <summary>
        /// Sets _slider_info.max to the smaller of a collateral-based limit and a pot-based limit,
        /// with a floor of 1, then raises it to the mandatory premium if one exists. outsLoseCount
        /// is the number of unselected cards.
        /// </summary>
        private void calcProduct()
        {
            long collateralMaxSafeRtpPot = 0;
            long potMaxSafeRtpPlayer = 0;
            int outsLoseCount = _item_cnt - _outs_cnt;
            // In the second betting state, the collateral limit is also divided by 1 +
            // 1/GetMinMultiply(). For Holdem that lookup is 0.5, so 900 collateral is divided by
            // 3, giving 300.
            if (TableState.CO_STATE_BET_SECOND == _table_state)
            {
                // This branch exists because GetOutsMultiply(0) returns 0, and evaluating 1m / 0
                // in decimal would throw DivideByZeroException.
                if (outsLoseCount == 0)
                {
                    collateralMaxSafeRtpPot = (long)(_pk.insurDataList[_pk_idx].collateral_chip /
                        (1m + 1m / GetMinMultiply()));
                    potMaxSafeRtpPlayer =
                        (long)ConvertNumberForDecimalPoint(_pk.insurDataList[_pk_idx].potChip / GetOutsMultiply(_outs_cnt), 10);
                }
                else
                {
                    // With unselected cards, the divisor gains a second factor. In Holdem, 2
                    // unselected cards look up 16, so the factor is 1 + 1/16 = 1.0625.
                    collateralMaxSafeRtpPot = (long)(_pk.insurDataList[_pk_idx].collateral_chip / ((1m + 1m / GetOutsMultiply(outsLoseCount)) *
                        (1m + 1m / GetMinMultiply())));
                    // The pot limit divides by the selected-card multiplier minus the reciprocal
                    // of the unselected-card multiplier. In Holdem, with 4 selected and 2
                    // unselected, that is 8 - 0.0625 = 7.9375.
                    potMaxSafeRtpPlayer = (long)ConvertNumberForDecimalPoint(
                        _pk.insurDataList[_pk_idx].potChip / (GetOutsMultiply(_outs_cnt) - 1m / GetOutsMultiply(outsLoseCount)), 10);
                }
            }
            else
            {
                //승리 했을 때
                if (_outs_cnt == _item_cnt)
                {
                    // With every card selected outside the second betting state, the whole
                    // collateral is the limit. Example: Holdem, 4 outs, potChip 1000, collateral
                    // 500 gives min(500, 1000/8) = 125.
                    collateralMaxSafeRtpPot = _pk.insurDataList[_pk_idx].collateral_chip;
                    potMaxSafeRtpPlayer = (long)ConvertNumberForDecimalPoint(_pk.insurDataList[_pk_idx].potChip / GetOutsMultiply(_outs_cnt), 10);
                }
                else
                {
                    collateralMaxSafeRtpPot = (long)(_pk.insurDataList[_pk_idx].collateral_chip /
                        (1m + 1m / GetOutsMultiply(outsLoseCount)));
                    potMaxSafeRtpPlayer = (long)ConvertNumberForDecimalPoint(
                        _pk.insurDataList[_pk_idx].potChip / (GetOutsMultiply(_outs_cnt) -
                                              1m / GetOutsMultiply(outsLoseCount)), 10);
                }
            }

            // The floor of 1 keeps max positive even when both limits truncate to zero.
            long maxAmount = Math.Max(1, Math.Min(collateralMaxSafeRtpPot, potMaxSafeRtpPlayer));

            if (0 < _pk.insurDataList[_pk_idx].mandatory_premium)
            {
                maxAmount = Math.Max(maxAmount, _pk.insurDataList[_pk_idx].mandatory_premium);
            }

            _slider_info.max = maxAmount;
        }

        /// <summary>
        /// min comes from the tier of max, or from the mandatory premium when one exists. Each
        /// tier's minimum never exceeds that tier's lower bound, and calcProduct already raised max
        /// to the mandatory premium, so min never exceeds max. For max 125, min and unit are both
        /// 10.
        /// </summary>
        private void initSliderInfo()
        {
            long minAmount = getMinimumAmount(_slider_info.max);
            if (0 < _pk.insurDataList[_pk_idx].mandatory_premium)
            {
                minAmount = _pk.insurDataList[_pk_idx].mandatory_premium;
            }

            _slider_info.min = minAmount;
            _slider_info.unit = getUnitAmount(_slider_info.max);
        }

        /// <summary>
        /// Converts a chip amount into the investment shown to the player by dividing by the
        /// multiplier for the unselected count. With nothing unselected that lookup is 0, so the
        /// result is 0 instead of a division error. In Holdem, 160 chips with 2 unselected gives
        /// 160 / 16 = 10.
        /// </summary>
        private long calcInvestment(long _chip)
        {
            int outsLoseCount = _item_cnt - _outs_cnt;
            decimal potRate = GetOutsMultiply(outsLoseCount);

            if (0m >= potRate)
            {
                return 0;
            }

            return (long)ConvertNumberForDecimalPoint(_chip / potRate, 10);
        }

        private void setMandatoryMsgVisible()
        {
            // When no child named "Text (TMP)" exists, the method returns before changing the
            // message or the close button.
            bool isMandatoryInsurance = _pk.insurDataList[_pk_idx].mandatory_premium > 0 ? true : false;
            Transform child_transform = _mandatory_msg_obj.transform.Find("Text (TMP)");
            if (child_transform == null)
            {
                return;
            }
            if (isMandatoryInsurance == true)
            {
                // In the third betting state the mandatory message has no amount; other states
                // format the mandatory premium into the text.
                if (TableState.CO_STATE_BET_THIRD == _table_state)
                {
                    child_transform.GetComponent<Text>().text =
                        Singleton2<LocalizationManager>.Instance.Translate("msg_ai_mandatory_premium");
                }
                else
                {
                    child_transform.GetComponent<Text>().text =
                        string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_ai_mandatory_insurance"),
                            NumberFormatting.FormatClubChip(_club_no, _pk.insurDataList[_pk_idx].mandatory_premium, ScalingMode.Auto));
                }
                
            }
            else
            {
                // With no mandatory premium, the message appears only while some card is
                // unselected, showing the investment derived from the current amount. With every
                // card selected, it is hidden.
                if (_outs_cnt != _item_cnt) //승리가 아닌 경우(보험 구매 가능)
                {
                    isMandatoryInsurance = true;
                    // Passing false makes this return _selected_amount unchanged.
                    long _premiumChips = recommendPremiumChips(false);
                    _premiumChips = calcInvestment(_premiumChips);
                    child_transform.GetComponent<Text>().text =
                        string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_ai_mandatory_insurance"),
                            NumberFormatting.FormatClubChip(_club_no, _premiumChips, ScalingMode.Auto));
                }
            }

            setMandatoryMsgActive(isMandatoryInsurance);
            // The close button is hidden whenever a mandatory premium exists, so the popup can
            // only be left by buying, skipping or timing out.
            _close_btn_obj.SetActive(_pk.insurDataList[_pk_idx].mandatory_premium > 0 ? false : true);
        }

        /// <summary>
        /// Suggests an amount from investmentChip divided by the multiplier for the selected cards,
        /// plus any mandatory premium. Holdem with all 4 cards selected and investmentChip 400
        /// gives 400 / 8 = 50.
        /// </summary>
        private long recommendInvestAmount()
        {
            long recommendAmount = 0;
            if (_outs_cnt == _item_cnt)
            {
                recommendAmount = (long)ConvertNumberForDecimalPoint(_pk.insurDataList[_pk_idx].investmentChip / GetOutsMultiply(_outs_cnt), 10) + _pk.insurDataList[_pk_idx].mandatory_premium;
            }
            else
            {
                recommendAmount = (long)ConvertNumberForDecimalPoint(_pk.insurDataList[_pk_idx].investmentChip / (GetOutsMultiply(_outs_cnt) -
                                                 1m / GetOutsMultiply(_item_cnt - _outs_cnt)), 10) + _pk.insurDataList[_pk_idx].mandatory_premium;
            }

            // If the suggestion exceeds max, the midpoint of the range is used instead: min 1 and
            // max 40 give 20.5, which ConvertNumberForDecimalPoint turns into 21. The result is
            // not raised to min here; the slider clamps it when assigned.
            if (recommendAmount > _slider_info.max)
            {
                recommendAmount = (long)ConvertNumberForDecimalPoint((_slider_info.min + _slider_info.max) / 2m, 10);
            }

            return recommendAmount;
        }

        private void setMandatoryMsgActive(bool isActive)
        {
            // The panel height changes only when the visibility actually changes, so repeated
            // calls with the same flag do not keep growing or shrinking it. With a 60-high
            // message, hidden to shown adds 60 and shown to hidden removes 60.
            float panelHeightOffset = isActive == _mandatory_msg_obj.activeSelf ? 0 : _mandatory_msg_obj.GetComponent<RectTransform>().sizeDelta.y * (isActive ? 1 : -1);
            _panel_obj.GetComponent<RectTransform>().sizeDelta = new Vector2(_panel_obj.GetComponent<RectTransform>().sizeDelta.x, _panel_obj.GetComponent<RectTransform>().sizeDelta.y + panelHeightOffset);
            _mandatory_msg_obj.SetActive(isActive);
        }

        // Item Select Checker
        public bool OnClickItemSelect(int _item_index)
        {
            // CardItem is a struct, so this is a copy. It is written back only after the change is
            // accepted, so a refused toggle leaves the list untouched.
            CardItem data = _items[_item_index];
            data.selected = !data.selected;
            // Clearing the only selected card is refused and returns false; this keeps _outs_cnt
            // at 1 or more and the multiplier lookups away from the zero case.
            if (1 == _outs_cnt && false == data.selected)
            {
                // 마지막 아이템은 체크 해제 불가능
                return false;
            }

            _items[_item_index] = data;
            _outs_cnt = data.selected ? _outs_cnt + 1 : _outs_cnt - 1;

            // 체크 상태 변경
            setSelectOutsText();
            // A toggle changes the multipliers, so bounds, unit and the suggested amount are all
            // recomputed and any restored values are discarded.
            initSliderValue();

            return true;
        }

        public override bool ShowPopup()
        {
            // 게임 오브젝트 에러 체크
            if (null == gameObject)
            {
                return false; // 보여주기 실패
            }

            // 플로팅 되면 안되니 화면 꽉 차게 만들어주자
            RectTransform _rect = (RectTransform)transform;
            // Zeroing both offsets stretches the popup to fill its parent.
            _rect.offsetMax = new Vector2(0f, 0f);
            _rect.offsetMin = new Vector2(0f, 0f);

            _club_no = _vParam.GetClubNo(0);
            _stage_no = _vParam.GetLong("stage_no");
            // The packet must be read before the timer, the card list and the slider setup,
            // because each of them reads _pk.
            _pk = (PokerPackets3.P_AII_Propose_CMD)_vParam.Get("info");
            _table_state = (TableState)_vParam.GetInt("table_state");
            _game = (GameVariant2)((byte)_vParam.GetInt("game"));

            _time_slider.gameObject.SetActive(true);
            _time_slider.Play(_pk.timer.total_secs, TimeHelpers.GetRemainingSeconds(_pk.timer), OnClickSkip);
            // A mandatory premium locks every card as selected, and the player cannot deselect any
            // of them.
            setCollectionItems(_pk.insurDataList[_pk_idx].mandatory_premium > 0);
            setSelectOutsText();
            // Runs after setCollectionItems because calcProduct reads _item_cnt and _outs_cnt. The
            // true argument lets saved values for this stage and state be restored.
            initSliderValue(true);

            // The row count comes from _item_cnt, so the list view is created only after the cards
            // exist.
            _view.InitListView(getXItemCount(), OnGetItemByXIndex);
            // When the packet marks the insurance as automatic, the skip path runs at once,
            // without waiting for input.
            if( _pk.insurDataList[_pk_idx].is_auto_mandatory)
            {
                OnClickSkip();
            }
            
            // 제한시간 후 자동으로 팝업 닫기 코루틴을 컨트롤하기 위해 별도 변수에 코루틴을 저장시켜준다.
            StopCoroutine();
            // The previous routine is stopped first, so reopening the popup never leaves two
            // timers that would each send a result.
            _close_routine = StartCoroutine(CloseAfterTimeOut());

            return true;
        }

        public override void ClosePopup(bool immediately = false)
        {
            // Unity's overloaded == is also true for a destroyed object, so this covers closing
            // after destruction.
            if (null == gameObject)
            {
                Logger.LogWarning("RunItMultiTimePopup", "ClosePopup - gameObject is null");
                return;
            }

            base.ClosePopup(immediately);
        }

        // 제한시간 후 자동으로 팝업 닫기
        private Coroutine _close_routine;

        /// <summary>
        /// Waits the packet's remain_secs. A mandatory offer then reports timeout with the current
        /// amount and selection; otherwise a cancel is sent.
        /// </summary>
        private IEnumerator CloseAfterTimeOut()
        {
            yield return new WaitForSeconds(_pk.timer.remain_secs);

            if (_pk.insurDataList[_pk_idx].mandatory_premium != 0)
            {
                sendResultAIIInfo(PurchaseState.timeout);
            }
            else
            {
                sendResultAIIInfo(PurchaseState.cancel);
            }
            ClosePopup();
        }

        /// <summary>
        /// A cancel sends 0 chips and a null list. Every other state sends _selected_amount and the
        /// card_no of each unselected card; after a skip every card is selected, so that list is
        /// empty.
        /// </summary>
        private void sendResultAIIInfo(PurchaseState value)
        {
            if (PurchaseState.cancel == value)
            {
                // 보험 구매 안하고 닫을 때
                NetworkHub.Sender.ProposeAii(_gcKey,
                    _pk.insurDataList[_pk_idx].potIdx, value, 0L, null);
                return;
            }

            List<ushort> not_select_cards = new List<ushort>();
            foreach (var _item in _items)
            {
                if (false == _item.selected)
                {
                    not_select_cards.Add(_item.card_no);
                }
            }

            NetworkHub.Sender.ProposeAii(_gcKey,
                _pk.insurDataList[_pk_idx].potIdx, value, recommendPremiumChips(false), not_select_cards);
        }

        /// <summary>
        /// Has the same body as CancelCloseRoutine. Both null the field, so a second call does
        /// nothing.
        /// </summary>
        public void StopCoroutine()
        {
            if (_close_routine != null)
            {
                StopCoroutine(_close_routine);
                _close_routine = null;
            }
        }

        public void CancelCloseRoutine()
        {
            if (_close_routine != null)
            {
                StopCoroutine(_close_routine);
                _close_routine = null;
            }
        }

        /// <summary>
        /// With isCalc false, the current _selected_amount is returned. Otherwise an investment is
        /// computed, rounded up to a multiple of unit, and fitted into the slider range.
        /// </summary>
        private long recommendPremiumChips(bool isCalc)
        {
            long premiumAmountValue = _selected_amount;
            if (isCalc == false)
            {
                return premiumAmountValue;
            }

            long investment = 0;
            if (_item_cnt == _outs_cnt)
            {
                investment = (long)(_pk.insurDataList[_pk_idx].investmentChip / GetOutsMultiply(_outs_cnt)) + _pk.insurDataList[_pk_idx].mandatory_premium;
            }
            else
            {
                investment = (long)(_pk.insurDataList[_pk_idx].investmentChip /
                                    ((GetOutsMultiply(_outs_cnt) - 1m) /
                                    GetOutsMultiply(_item_cnt - _outs_cnt))) + _pk.insurDataList[_pk_idx].mandatory_premium;
            }

            // getUnitAmount always returns at least 1, so the modulo below does not divide by
            // zero. With 1234 and unit 100, this gives 1200, and the remainder check raises it to
            // 1300.
            long investmentAmountRuleCalc = NumericSafeOps.SafeDivide(investment, _slider_info.unit, 0L) * _slider_info.unit;
            if (0 != (investment % _slider_info.unit))
            {
                investmentAmountRuleCalc = investmentAmountRuleCalc + _slider_info.unit;
            }

            // An amount above max becomes half the span between min and max. Otherwise it is
            // raised to at least min.
            if (_slider_info.max < investmentAmountRuleCalc)
            {
                investmentAmountRuleCalc = (_slider_info.max - _slider_info.min) / 2;
            }
            else
            {
                investmentAmountRuleCalc = Math.Max(investmentAmountRuleCalc, _slider_info.min);
            }

            return investmentAmountRuleCalc;
        }

        /// <summary>
        /// Payout is the premium times the multiplier for the selected count, truncated to whole
        /// chips. Example: 125 premium with 4 Holdem outs gives odds 8.0 and payout 1000. The
        /// confirm button shows the premium.
        /// </summary>
        private void calcAndView(bool isCalc)
        {
            decimal wps = GetOutsMultiply(_outs_cnt);
            long premiumAmountValue = recommendPremiumChips(isCalc);
            long payout = (long)(premiumAmountValue * wps);

            _odds_text.text = NumberUtil.FormatNumber(wps);
            _premium_text.text =
                NumberFormatting.FormatChipsForMode(false, _club_no, premiumAmountValue);
            _payout_text.text = NumberFormatting.FormatChipsForMode(false, _club_no, payout);
            _confirm_text.text =
                NumberFormatting.FormatChipsForMode(false, _club_no, premiumAmountValue);
        }

        /// <summary>
        /// Calls the lookup with its default of -1, which always lands in the default case: 0.5 for
        /// Holdem and the fallback table, 0.2 for SixPlusHo.
        /// </summary>
        public decimal GetMinMultiply()
        {
            return GetOutsMultiply();
        }

        public decimal GetDefaultMultiply()
        {
            return GetOutsMultiply();
        }

        /// <summary>
        /// Maps a card count to a multiplier, with one table for Holdem, one for SixPlusHo and one
        /// for every other game. Zero returns 0, and counts of 20 or more, or negative counts,
        /// return the default case. Within each table the multiplier falls as the count rises.
        /// </summary>
        public decimal GetOutsMultiply(int findOutcardcnt = -1)
        {
            if (GameVariant2.Holdem == _game)
            {
                // Texas Holdem
                switch (findOutcardcnt)
                {
                    case 0: return 0;
                    case 1: return 30.0m;
                    case 2: return 16.0m;
                    case 3: return 10.0m;
                    case 4: return 8.0m;
                    case 5: return 6.0m;
                    case 6: return 5.0m;
                    case 7: return 4.0m;
                    case 8: return 3.5m;
                    case 9: return 3.0m;
                    case 10: return 2.5m;
                    case 11: return 2.2m;
                    case 12: return 2.0m;
                    case 13: return 1.8m;
                    case 14: return 1.6m;
                    case 15: return 1.4m;
                    case 16: return 1.2m;
                    case 17: return 1.0m;
                    case 18: return 0.8m;
                    case 19: return 0.6m;
                    default: return 0.5m;
                }
            }
            else if (GameVariant2.SixPlusHo == _game)
            {
                // SixPlusHoldem
                switch (findOutcardcnt)
                {
                    case 0: return 0;
                    case 1: return 20.0m;
                    case 2: return 9.2m;
                    case 3: return 6.5m;
                    case 4: return 4.6m;
                    case 5: return 3.6m;
                    case 6: return 2.86m;
                    case 7: return 2.31m;
                    case 8: return 1.9m;
                    case 9: return 1.58m;
                    case 10: return 1.32m;
                    case 11: return 1.11m;
                    case 12: return 0.95m;
                    case 13: return 0.8m;
                    case 14: return 0.65m;
                    case 15: return 0.55m;
                    case 16: return 0.45m;
                    case 17: return 0.35m;
                    case 18: return 0.3m;
                    case 19: return 0.25m;
                    default: return 0.2m;
                }
            }
            else
            {
                switch (findOutcardcnt)
                {
                    case 0: return 0;
                    case 1: return 24.0m;
                    case 2: return 12.0m;
                    case 3: return 8.0m;
                    case 4: return 6.0m;
                    case 5: return 4.5m;
                    case 6: return 4.0m;
                    case 7: return 3.2m;
                    case 8: return 2.7m;
                    case 9: return 2.3m;
                    case 10: return 2.0m;
                    case 11: return 1.7m;
                    case 12: return 1.5m;
                    case 13: return 1.3m;
                    case 14: return 1.2m;
                    case 15: return 1.1m;
                    case 16: return 1.0m;
                    case 17: return 0.8m;
                    case 18: return 0.7m;
                    case 19: return 0.6m;
                    default: return 0.5m;
                }
            }
        }

        /// <summary>
        /// The buy result goes out before the timer is stopped and the popup closes, so the timeout
        /// result cannot follow it.
        /// </summary>
        public void OnClickBuyInsurance()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            sendResultAIIInfo(PurchaseState.buy);

            StopCoroutine();
            ClosePopup();
        }

        public void OnCompleteClose()
        {
        }

        /// <summary>
        /// decimalPoint is used as a multiplier. For 20.56 with 10: 205.6 truncates to 205,
        /// dividing gives 20.5, and the ceiling returns 21, so any fraction left after truncation
        /// rounds up. Whole values such as 125 are unchanged.
        /// </summary>
        private decimal ConvertNumberForDecimalPoint(decimal deci, int decimalPoint)
        {
            // Truncates to tenths before the ceiling, so the ceiling never moves the value: 12.37
            // becomes 123 tenths and then 12.3. The truncation stays in decimal, so large values
            // keep their full range.
            return Math.Ceiling(Math.Truncate(deci * decimalPoint) / decimalPoint);
        }

        /// <summary>
        /// Reads the premium and investment saved on the table found by _gcKey. It returns zeros
        /// when the table or its AiiData is missing.
        /// </summary>
        private void getAIIData(out long premium, out long investment)
        {
            HoldemTableViewModel _table =
                Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (_table == null)
            {
                premium = 0;
                investment = 0;
                return;
            }

            AiiData _aii_data = _table.AiiData;
            if (_aii_data == null)
            {
                premium = 0;
                investment = 0;
                return;
            }

            premium = _aii_data.PremiumAmount;
            investment = _aii_data.Investment;
        }

        /// <summary>
        /// Slider step by size of max: under 100 gives 1, 125 gives 10, 50000 gives 500, and
        /// 10000000000 or more gives 100000000.
        /// </summary>
        private long getUnitAmount(long maxAmount)
        {
            if (100 > maxAmount)
            {
                return 1;
            }

            if (1000 > maxAmount)
            {
                return 10;
            }

            if (10000 > maxAmount)
            {
                return 100;
            }

            if (100000 > maxAmount)
            {
                return 500;
            }

            if (1000000 > maxAmount)
            {
                return 2000;
            }

            if (10000000 > maxAmount)
            {
                return 20000;
            }

            if (100000000 > maxAmount)
            {
                return 200000;
            }

            if (1000000000 > maxAmount)
            {
                return 1000000;
            }

            if (10000000000 > maxAmount)
            {
                return 10000000;
            }

            return 100000000;
        }

        /// <summary>
        /// Uses the same thresholds and values as getUnitAmount, so min equals the step for any
        /// max.
        /// </summary>
        private long getMinimumAmount(long maxAmount)
        {
            if (100 > maxAmount)
            {
                return 1;
            }

            if (1000 > maxAmount)
            {
                return 10;
            }

            if (10000 > maxAmount)
            {
                return 100;
            }

            if (100000 > maxAmount)
            {
                return 500;
            }

            if (1000000 > maxAmount)
            {
                return 2000;
            }

            if (10000000 > maxAmount)
            {
                return 20000;
            }

            if (100000000 > maxAmount)
            {
                return 200000;
            }

            if (1000000000 > maxAmount)
            {
                return 1000000;
            }

            if (10000000000 > maxAmount)
            {
                return 10000000;
            }

            return 100000000;
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // Closing always sends cancel, even for a mandatory offer, whose close button
            // setMandatoryMsgVisible normally hides.
            sendResultAIIInfo(PurchaseState.cancel);

            StopCoroutine();
            ClosePopup();
        }

        /// <summary>
        /// Replaces the table's AiiData with a new record stamped with the current stage and table
        /// state. It returns false when no table matches _gcKey.
        /// </summary>
        private bool updateAIIData(long premium, long investment)
        {
            HoldemTableViewModel _table =
                Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (_table == null)
            {
                return false;
            }

            _table.AiiData = new AiiData(_stage_no, _table_state, premium, investment);
            return true;
        }

        /// <summary>
        /// Returns true only when saved data exists and its stage and table state match this popup.
        /// The stored amounts themselves are not compared.
        /// </summary>
        private bool checkupPktAIIDataIsSame()
        {
            HoldemTableViewModel _table =
                Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (_table == null)
            {
                return false;
            }

            AiiData _aii_data = _table.AiiData;
            if (_aii_data == null)
            {
                return false;
            }

            if (_stage_no != _aii_data.StageNo || _table_state != _aii_data.TableState)
            {
                return false;
            }

            return true;
        }

        public void OnChangeSlideValue()
        {
            // This returns before ShowPopup has set _pk, because every later step reads the
            // packet.
            if (_pk == null)
                return;

            // The endpoints are kept exactly. Other values round to the nearest multiple of unit,
            // with halves rounding away from zero, then are clamped: unit 10 and value 125 give
            // 12.5, then 13, then 130.
            if (_premiunm_slider.value == _slider_info.min || _premiunm_slider.value == _slider_info.max)
            {
                _selected_amount = (long)_premiunm_slider.value;
            }
            else
            {
                _selected_amount = (long) Math.Round((_premiunm_slider.value/_slider_info.unit), MidpointRounding.AwayFromZero);
                _selected_amount *= _slider_info.unit;

                if (_selected_amount > _slider_info.max)
                {
                    _selected_amount = _slider_info.max;
                }

                if (_selected_amount < _slider_info.min)
                {
                    _selected_amount = _slider_info.min;
                }
            }
            
            // The raw slider values are saved, not the snapped _selected_amount, so a restored
            // popup puts the sliders back where they were left.
            updateAIIData((long) _premiunm_slider.value, (long) _investment_slider.value);

            // 선택한 금액으로 배당률, 프리미엄, 페이아웃 계산
            calcAndView(false);
            setMandatoryMsgVisible();
        }

        /// <summary>
        /// This acts only for a mandatory premium. It switches to the automatic view, locks every
        /// card as selected and sets the amount to the mandatory premium. It sends nothing and
        /// leaves the close coroutine running, so the timeout result later carries this amount.
        /// </summary>
        public void OnClickSkip()
        {
            if (_pk.insurDataList[_pk_idx].mandatory_premium == 0)
                return;

            gameObject.GetComponent<DOTweenAnimation>().DOPlayNext();
            _command_obj.SetActive(false);

            setMandatoryMsgActive(false);
            _auto_insurance_msg_obj.SetActive(true);

            setCollectionItems(true);
            _selected_amount = _pk.insurDataList[_pk_idx].mandatory_premium;
            calcAndView(false);

            // Resetting the row count and refreshing the shown items makes the visible rows show
            // the new selection flags.
            _view.SetListItemCount(getXItemCount(), true);
            _view.RefreshAllShownItem();

            _time_slider.gameObject.SetActive(false);
        }

        /// <summary>
        /// Releasing the premium slider on a mandatory offer reports the buying state with the
        /// current amount and unselected cards; without a mandatory premium, nothing is sent.
        /// </summary>
        public void OnPointerUpPremiumSlider()
        {
            if(_pk.insurDataList[_pk_idx].mandatory_premium == 0)
                return;
            sendResultAIIInfo(PurchaseState.buying);

        }

    
    }
}
