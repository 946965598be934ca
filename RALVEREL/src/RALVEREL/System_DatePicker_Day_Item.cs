/*
 * Draws one day cell of a date picker and reacts when it is clicked. SetDisp stores the date and
 * picks a colour style, so it has to run before the other methods. It chooses the in-month style
 * when the day's month matches the active month and the out-of-month style otherwise, then shows
 * the "today" colour where it applies. SetSelect shows the selection circle only on a range
 * endpoint. OnClickSelf asks the injected callback whether to accept the date and flashes an error
 * colour when the callback refuses it.
 */
using UnityEngine;
using System;
using DG.Tweening;

namespace RALVEREL
{
	public class System_DatePicker_Day_Item : UIMonoBehaviour
	{
        [SerializeField] GGButtonEx3 _button = null;
        [SerializeField] GameObject _selectionCircle = null;

        [SerializeField] UnityEngine.UI.Text _text = null;

        [System.Serializable]
        class Style
        {
            public Color Default;
            public Color ToDay;
            public Color Error;
        }

        [SerializeField] Style _inMonth = null;
        [SerializeField] Style _outMonth = null;

        /// <summary>
        /// This stays null until SetDisp runs, and OnClickSelf reads it when the callback rejects a
        /// date.
        /// </summary>
        Style _currentStyle = null;

        int _activeMonth = 0;

        public GGButtonEx3 Button { get { return _button; } }

        System.Func<DateTime, bool> _onClickFunc = null;

        DateTime _date = default(DateTime);
        public DateTime Date { get { return _date; } }

        public void OnClickSelf()
        {
            if (this._onClickFunc == null)
            {
                return;
            }
            // A true result accepts the click and leaves the text as it is; a false result runs
            // the error flash below.
            if (this._onClickFunc(this.Date))
            {
                return;
            }
            // The fade duration is set to zero while the colour block is reassigned, and then the
            // original duration is written back in the same block.
            UnityEngine.UI.ColorBlock colors = this._button.colors;
            float fadeDuration = colors.fadeDuration;
            colors.fadeDuration = 0f;
            this._button.colors = colors;
            // Killing any tween that is still running means a quick second rejected click restarts
            // the flash from the Error colour instead of stacking tweens.
            this._text.DOKill(false);
            this._text.color = this._currentStyle.Error;
            this._text.DOColor((!GeneralExtensions.isToday(this._date)) ? this._currentStyle.Default : this._currentStyle.ToDay, 0.5f);
            colors.fadeDuration = fadeDuration;
            this._button.colors = colors;
        }

        public void SetFunc(System.Func<DateTime, bool> func)
        {
            this._onClickFunc = func;
        }

        public void SetSelect(ComparableRange<DateTime> range)
        {
            // Only the From and To dates get the circle, so days strictly between them are not
            // marked, and a one-day range marks a single cell.
            bool value = GeneralExtensions.IsOneOf(this.Date, new DateTime[] { range.From, range.To });
            if (this._selectionCircle.activeSelf == value)
            {
                return;
            }
            this._selectionCircle.SetActive(value);
        }

        public void SetDisp(int activeMonth, DateTime date)
        {
            this._date = date;
            this._activeMonth = activeMonth;
            // Only the month is compared. With activeMonth 3, March 31 uses _inMonth and April 1
            // uses _outMonth.
            this._currentStyle = ((this._activeMonth != this.Date.Month) ? this._outMonth : this._inMonth);
            this._text.DOKill(false);
            UnityEngine.UI.Text text = this._text;
            text.text = this._date.Day.ToString();
            this._text.color = ((!GeneralExtensions.isToday(this._date)) ? this._currentStyle.Default : this._currentStyle.ToDay);
        }
    }
}
