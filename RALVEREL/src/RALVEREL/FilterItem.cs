/*
 * Fills one filter row's UI from a FilterInfo.Data: the toggle state and its callback, the label
 * texts, optional images and the sort arrows. SetUI writes the same field text to every Text and
 * the same sprite to every ImageHolder. An order of 1 shows the up arrows, 2 shows the down
 * arrows, and any other value hides both. SetGroup can put the toggle into a ToggleGroup.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


namespace RALVEREL
{
    public class FilterItem : MonoBehaviour {
        [SerializeField] private Toggle _toggle;
        [SerializeField] private Text[] _fieldTexts;

        [SerializeField] private GameObject[] _upArrows;
        [SerializeField] private GameObject[] _downArrows;
        [SerializeField] private ImageHolder[] _images;

        public void SetUI(bool isOn, FilterInfo.Data data, UnityAction<bool> ValueChanged)
        {
            // The listener is added before isOn is assigned, so the assignment invokes
            // ValueChanged whenever it changes the toggle's value.
            _toggle.onValueChanged.AddListener(ValueChanged);
            _toggle.isOn = isOn;
            
            foreach(Text filedText in _fieldTexts)
            {
                filedText.text = data.field;
            }
            
            foreach(ImageHolder img in _images)
            {
                img.ApplySpriteActive(data.sprite, data.spriteScale);
            }
            
            foreach(GameObject goUp in _upArrows)
            {
                goUp.SetActive((data.order == 1));
            }
            
            foreach(GameObject goDn in _downArrows)
            {
                goDn.SetActive((data.order == 2));
            }
        }
        public void SetGroup(ToggleGroup group) {
            _toggle.group = group;
        }

        [Serializable]
        public class ImageHolder {
            [SerializeField] private GameObject _go;
            [SerializeField] private Image _image;
            [SerializeField] private LayoutElement _layoutElement;

            public void ApplySpriteActive(Sprite sprite, float spriteScale) {
                // A null sprite hides the holder's object and leaves the image and layout
                // untouched.
                if (sprite == null) {
                    _go.SetActive(false);
                }
                else {
                    _go.SetActive(true);
                    
                    _image.sprite = sprite;
                    // Size is the sprite rect times the scale, e.g. a 40x20 rect at scale 0.5
                    // gives 20x10; the width also goes to the LayoutElement so the layout reserves
                    // it.
                    var width = sprite.rect.width * spriteScale;
                    var height = sprite.rect.height * spriteScale;
                    _layoutElement.minWidth = width;
                    _layoutElement.preferredWidth = width;
                    _image.rectTransform.SetWidth(width);
                    _image.rectTransform.SetHeight(height);
                }
            }
        }
    }
}
