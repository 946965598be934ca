/*
 * A bottom popup that collects a redemption amount on a keypad and passes it to an onComplete
 * callback taken from the popup parameters. Amounts are handled at 100 times the typed value:
 * ConvertInputBufferToMone multiplies the buffer by 100, and SetKeypadInput divides by 100 before
 * writing back. Each keypad change is clamped to the T-dollar balance. The formatter callback
 * checks the amount, sets the error text and enables confirm only when that text is empty. Preset
 * buttons add fixed steps or jump to the balance.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
	public class gallevan_redeem_keypad_popup : BottomPopupMonoBehaviour
	{
        [SerializeField]
        private UISimpleKeyPad3 _keypad = null;
		[SerializeField]
		private Button[] _addMoneyButtons = null;
        [SerializeField]
        private Text _error_msg_text = null;
		[SerializeField]
		private Button _confirm_btn = null;
		[SerializeField]
		private Text _input_text = null;

		/// <summary>
		/// This limit uses the same scaled units as ConvertInputBufferToMone results, since
		/// GetMaxCCKeepadInput compares the two directly.
		/// </summary>
		private long _max_redeem_td = 100_000_000;
        private System.Action<long> _onComplete = null;

        /// <summary>
        /// PopupType 을 얻는다.
        /// </summary>
        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.RALVERELRedeemKeypadPopup;
            }
        }

        private bool _forCasinoChipsRedeem = false;

		public override bool ShowPopup()
		{
			base.ShowPopup();

            _onComplete = (System.Action<long>)_vParam.Get("onComplete");
            // Casino-chip mode is on only when "show_notice_text" is present and false; a missing
            // key means normal mode.
            _forCasinoChipsRedeem = _vParam.HasKey("show_notice_text") ?
                                    !_vParam.IsTrue("show_notice_text") : false;

            _keypad.Show(
                Singleton2<LocalizationManager>.Instance.Translate("label_redeem_amount"),
                String.Empty,
                -1,
                -1,
                kp => OnValueChangedKepad(kp),
                (val, is_show_context) =>
                {
                    OnClickConfirm(val, is_show_context);
                },
                (inbuff) =>
                {
                    return GetMaxCCKeepadInput(inbuff);
                },
                false,
                !_forCasinoChipsRedeem);

            // 캐쉬 또는 머니로 표시
            if (_forCasinoChipsRedeem)
            {
                // The keypad ends up showing the raw "money" value in both modes: casino money 5
                // becomes 500, then SetKeypadInput shows 5, while normal money 500 shows as 5.
                SetKeypadInput(_vParam.GetLong("money") * 100);
            }
            else
            {
                SetKeypadInput(_vParam.GetLong("money"));
            }

            return true;
        }

        void OnValueChangedKepad(string inbuff)
        {
            var input_money = ConvertInputBufferToMone(inbuff);
            // Typed input over the balance is rewritten to the balance, e.g. a balance of 150000
            // with 2000 typed (200000 scaled) sets the buffer to 1500; the rewrite passes fire as
            // false.
            if (input_money > Singleton2<UserAccount>.Instance.GetTDollarBalance())
                SetKeypadInput(Singleton2<UserAccount>.Instance.GetTDollarBalance(), false);
        }

        string GetMaxCCKeepadInput(string inbuff)
        {
            var input_money = ConvertInputBufferToMone(inbuff);
            if (!_forCasinoChipsRedeem)
            {
                // The checks run in order and the first match wins. Below 10,000 scaled (under 100
                // typed) gives a grey guide, while over the balance or over _max_redeem_td gives a
                // red message.
                if (10_000 > input_money )
                {
                    _error_msg_text.text = Singleton2<LocalizationManager>.Instance.Translate("guide_redeem_notice_1");
                    _error_msg_text.color = NumberFormatting.ParseHexColor("#5E5F63", "#000000FF");
                }
                else if (input_money > Singleton2<UserAccount>.Instance.GetTDollarBalance())
                {
                    _error_msg_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_Insufficient_td");
                    _error_msg_text.color = NumberFormatting.ParseHexColor("#E62A05", "#000000FF");
                }
                else if (input_money > _max_redeem_td)
                {
                    _error_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("guide_redeem_notice_7"),
                        NumberFormatting.FormatSignedChips(_max_redeem_td, false, ScalingMode.NotScaled));
                    _error_msg_text.color = NumberFormatting.ParseHexColor("#E62A05", "#000000FF");
                }
                else
                {
                    _error_msg_text.text = "";
                }
            }
            else
            {
                // In casino mode only a zero amount is flagged; the "0" text disables confirm
                // below.
                _error_msg_text.text = input_money == 0 ? "0" : string.Empty;
            }

            // Confirm is enabled only when the error text is empty, so the grey minimum guide also
            // blocks it.
            _confirm_btn.interactable = string.IsNullOrEmpty(_error_msg_text.text);

            _input_text.color = NumberFormatting.ParseHexColor(_confirm_btn.interactable ? "#28292C" : "#DC1000", "#000000FF");

            // The keypad displays this returned string, the scaled amount formatted as chips, and
            // "0" replaces an empty result.
            string ret_str = NumberFormatting.FormatSignedChips(input_money, false, ScalingMode.NotScaled);
            return string.IsNullOrEmpty(ret_str) ? "0" : ret_str;
        }

		protected override void Awake()
        {
            base.Awake();
            for (int ii = 0, max = _addMoneyButtons.Length; ii < max; ++ii)
            {
                // The copied index gives each listener its own button number instead of the shared
                // loop variable.
                int idx = ii;
                _addMoneyButtons[ii].onClick.AddListener(() => OnClickAddMoney(idx));
            }
		}

        /// <summary>
        /// 생성자.
        /// </summary>
        public gallevan_redeem_keypad_popup()
		{
		}

        void OnClickConfirm(string inbuff, bool is_show_context)
        {
            long redeem_amount = ConvertInputBufferToMone(inbuff);
            if(_forCasinoChipsRedeem)   redeem_amount /= 100;       //수정된 캐쉬칩 갱신기준에 의해 1계좌당 1CC 로계산한다. 기존 (1CC ~= 100TD 의 곱하기 100 계산으로 나누기 10_000)
            if (_onComplete != null)
                _onComplete(redeem_amount);
            // The popup closes whether or not a callback was supplied.
            OnClickClose();
        }

        void OnClickAddMoney(int n)
        {
            long input_money = ConvertInputBufferToMone(_keypad.PlainText);


            // Buttons 0, 1 and 2 add 10,000, 50,000 and 100,000 scaled, which is 100, 500 and
            // 1,000 on the keypad, while button 3 sets the full balance. Any other index leaves
            // the amount alone apart from the balance clamp.
            if (n == 0)
                input_money += 10_000;
            else if (1 == n)
                input_money += 50_000;
            else if (2 == n)
                input_money += 100_000;
            else if (3 == n)
                input_money = Singleton2<UserAccount>.Instance.GetTDollarBalance();

            if (input_money > Singleton2<UserAccount>.Instance.GetTDollarBalance())
            {
                input_money = Singleton2<UserAccount>.Instance.GetTDollarBalance();
            }

            SetKeypadInput(input_money);
        }

        long ConvertInputBufferToMone(string inbuff)
        {
            if (string.IsNullOrEmpty(inbuff))
                return 0;
            // Convert.ToInt64 throws on text that is not an integer.
            return Convert.ToInt64(inbuff) * 100;
        }

        void SetKeypadInput(long input_money, bool fire = true)
        {
            // Integer division drops the remainder, so 12,345 becomes 123, and zero clears the
            // buffer rather than showing "0".
            input_money /= 100;
            if (input_money == 0)
                _keypad.SetInputBuffer(string.Empty, fire);
            else
                _keypad.SetInputBuffer(input_money.ToString(), fire);
        }
    }
}
