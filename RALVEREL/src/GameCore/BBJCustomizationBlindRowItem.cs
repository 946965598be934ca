/*
 * Colours a blind-range row's min and max labels from two flags, IsValid and MaxChanged. Setting
 * either property, or calling either SetIsValid method, repaints both labels at once.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJCustomizationBlindRowItem : ViewBase<BlindRangeItem>
    {
        [SerializeField]
        Button _button;
        [SerializeField]
        GameObjectsWrapper _buttonObj;
		[SerializeField]
		Text _minText;
		[SerializeField]
		Text _maxText;

        /// <summary>
        /// Starts false, so the row paints red until it is marked valid.
        /// </summary>
        bool _isValid;
        bool _maxChanged = false;

        Color _grey = new Color(213f/255f, 215f/255f, 219f/255f);
        Color _green = new Color(35f / 255f, 233f/255f, 132/255f);
        Color _red = new Color(245f / 255f, 52f / 255f,0f /255f);

		/// <summary>
		/// Setting this repaints both labels immediately.
		/// </summary>
		public bool MaxChanged
        {
			get => _maxChanged;
            set
            {
                _maxChanged = value;
                RefreshColors();
            }
        }

        public bool IsValid
        {
            get => _isValid;
            set
            {
                _isValid = value;
                RefreshColors();
            }
        }

        /// <summary>
        /// This and the next two getters all return the same flag that MaxChanged reads.
        /// </summary>
        public bool GetMaxChangedFlag()
        {
            return _maxChanged;
        }

        public bool GetMaxChangedStatus()
        {
            return _maxChanged;
        }

        public bool GetMaxChangedCache()
        {
            return _maxChanged;
        }

        public void SetIsValidAndRefresh(bool isValid)
        {
            _isValid = isValid;
            RefreshColors();
        }

        /// <summary>
        /// Behaves the same as SetIsValidAndRefresh, since RedrawColors and RefreshColors assign
        /// the same colours.
        /// </summary>
        public void SetIsValidAndRedraw(bool isValid)
        {
            _isValid = isValid;
            RedrawColors();
        }

        void RedrawColors() {
            if (_isValid == false)
            {
                _minText.color = _red;
                _maxText.color = _red;
            }

            // Final colours: invalid makes both labels red; valid gives a grey min and a max that
            // is green when MaxChanged is set, otherwise grey.
            _minText.color = !_isValid ? _red : _grey;
            _maxText.color = !_isValid ? _red : (_maxChanged ? _green : _grey);
        }
        void RefreshColors() {
            if (_isValid == false)
            {
                _minText.color = _red;
                _maxText.color = _red;
            }

            _minText.color = !_isValid ? _red : _grey;
            _maxText.color = !_isValid ? _red : (_maxChanged ? _green : _grey);
        }
    }
}
