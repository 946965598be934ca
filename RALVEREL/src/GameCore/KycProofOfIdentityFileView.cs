/*
 * Shows one file slot in an identity-proof upload row: a per-type default icon, a PDF icon or a
 * loaded image, along with filter and delete buttons. The bound properties SpriteType, FileType
 * and Sprite each store their value and redraw only what they affect. SpriteType picks which
 * visual is shown, and FileType and Sprite redraw only while their mode is the active one.
 * Bindings can set them in any order, because a value that arrives early is kept and used once
 * SpriteType selects its mode.
 */
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;

namespace RALVEREL
{
    public class KycProofOfIdentityFileView : ViewBase<FilterItemViewModel>
    {
        [SerializeField] private RectTransform _imageMask;
        [SerializeField] private Image _image;
        [SerializeField] private Text _text;
        [SerializeField] private GameObject _pdfIcon;
        [SerializeField] private GameObject[] _defaultIcons;
        [SerializeField] private Button _buttonFilter;
        [SerializeField] private Button _buttonDelete;

        private DocumentAction _spriteType;
        public DocumentAction SpriteType
        {
            get { return _spriteType; }
            set
            {
                _spriteType = value;
                // Every visual is hidden first, so at most the one chosen below stays visible.
                foreach (var icon in _defaultIcons)
                    icon.SetActiveIfChanged(false);
                _pdfIcon.SetActiveIfChanged(false);
                _image.gameObject.SetActiveIfChanged(false);

                switch (_spriteType)
                {
                    case DocumentAction.Default:
                        // _fileType is used as an index into _defaultIcons, so FileType 1 shows
                        // the second icon, and a value outside the array's range throws.
                        _defaultIcons[_fileType].SetActive(true);
                        break;
                    case DocumentAction.Load:
                        DispLoadImage();
                        break;
                    case DocumentAction.Pdf:
                        _pdfIcon.SetActiveIfChanged(true);
                        break;
                    default:
                        // Any other mode leaves all visuals hidden and drops the displayed sprite.
                        _image.sprite = null;
                        break;
                }
            }
        }

        private int _fileType;
        public int FileType
        {
            get { return _fileType; }
            set
            {
                _fileType = value;
                // The new type is redrawn only in Default mode; in other modes it is just stored
                // until SpriteType switches to Default.
                if (_spriteType == DocumentAction.Default)
                {
                    foreach (var icon in _defaultIcons)
                        icon.SetActiveIfChanged(false);
                    _defaultIcons[_fileType].SetActive(true);
                }
            }
        }

        private Sprite _sprite;
        public Sprite Sprite
        {
            get { return _sprite; }
            set
            {
                _sprite = value;
                // The sprite is shown only in Load mode; in other modes it is kept until
                // SpriteType becomes Load.
                if (_spriteType == DocumentAction.Load)
                    DispLoadImage();
            }
        }

        private void DispLoadImage()
        {
            _image.gameObject.SetActiveIfChanged(true);
            _image.sprite = _sprite;
            _image.SetNativeSize();
            // This overwrites the native size set on the line above, so the image always ends up
            // with the mask's size, whatever the sprite's own dimensions.
            _image.rectTransform.sizeDelta = _imageMask.sizeDelta;
        }

        override protected void BindRowFields(BindingSet<ViewBase<FilterItemViewModel>, FilterItemViewModel> set)
        {
            // Each button is bound only when IsValid passes, so a row can leave either one out.
            if (_buttonFilter.IsValid())
            {
                set.Bind(_buttonFilter)
                .For(v => v.onClick)
                .To(vm => vm.ClickFilterCommand)
                .OneWay();
            }
            if (_buttonDelete.IsValid())
            {
                set.Bind(_buttonDelete)
                .For(v => v.onClick)
                .To(vm => vm.ClickDeleteCommand)
                .OneWay();
            }


            set.Bind(_text)
            .For(v => v.text)
            .To(vm => vm.Model.FilterName)
            .OneWay();

            // Binding to this view passes model values through the setters above, so every change
            // redraws the slot.
            set.Bind(this)
            .For(v => v.SpriteType)
            .To(vm => vm.Model.SpriteType)
            .OneWay();

            set.Bind(this)
            .For(v => v.Sprite)
            .To(vm => vm.Model.Sprite)
            .OneWay();

            set.Bind(this)
            .For(v => v.FileType)
            .To(vm => vm.Model.FileType)
            .OneWay();

        }

    }
}
