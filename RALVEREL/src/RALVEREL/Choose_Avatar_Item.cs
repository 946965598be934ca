/*
 * Drives one cell of an avatar picker. An Init method loads the cell's sprite under a prefixed
 * address, sets the selection marker and stores the cell's index. A click on the cell is passed to
 * the parent popup with that index unless the marker is already showing. The three Init variants
 * share one body and differ only in the prefix and load flag. The several selection methods all
 * just toggle the marker.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Choose_Avatar_Item : MonoBehaviour
    {
        [SerializeField] private Choose_Avatar_Popup _parent;
        [SerializeField] private Image _avatarImg;
        [SerializeField] private GameObject _selectObj;
        
        private int _itemIdx;

        /// <summary>
        /// The address is "ggi_" plus the name. The image is hidden when the queue call returns
        /// true, and the callback passed in sets it active again.
        /// </summary>
        private void LoadGgiImage(string imageName, Image image)
        {
            if (Singleton2<ImageLoader>.Instance.QueueSpriteForAddress("ggi_" + imageName, image, () =>
                {
                    image.gameObject.SetActive(true);
                }, false))
            {
                image.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Unlike LoadGgiImage, the address is "v" plus the name, the last argument is true, and a
        /// true return leaves the image active instead of hiding it.
        /// </summary>
        private void LoadVImage(string imageName, Image image)
        {
            if (Singleton2<ImageLoader>.Instance.QueueSpriteForAddress("v" + imageName, image, () =>
                {
                    image.gameObject.SetActive(true);
                }, true))
            {
                image.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// This body is the same as InitDataWithGgiImage. The stored index is what OnClick later
        /// reports to the parent.
        /// </summary>
        public void InitData(string imageName, int index, bool isSelected)
        {
            LoadGgiImage(imageName, _avatarImg);
            
            _selectObj.SetActive(isSelected);
            _itemIdx = index;
        }

        public void InitDataWithGgiImage(string imageName, int index, bool isSelected)
        {
            LoadGgiImage(imageName, _avatarImg);
            
            _selectObj.SetActive(isSelected);
            _itemIdx = index;
        }

        public void InitDataWithVisibleImage(string imageName, int index, bool isSelected)
        {
            LoadVImage(imageName, _avatarImg);
            
            _selectObj.SetActive(isSelected);
            _itemIdx = index;
        }

        public void SetActiveSelect(bool isSelected)
        {
            _selectObj.SetActive(isSelected);
        }

        /// <summary>
        /// The marker's active state doubles as the "already chosen" flag, so clicking the current
        /// choice does not notify the parent again.
        /// </summary>
        private void OnClick()
        {
            if (_selectObj.activeSelf)
            {
                return;
            }
            
            _parent.callbackClickBasicAvatar(_itemIdx);
        }

        private void Awake()
        {
            // Needs a Button on the same GameObject. Without one, GetComponent returns null and
            // the AddListener call throws.
            transform.GetComponent<Button>().onClick.AddListener(OnButtonClicked);
        }

        private void OnButtonClicked()
        {
            OnClick();
        }

        public void ShowSelection(bool isSelected)
        {
            _selectObj.SetActive(isSelected);
        }

        public void InitDataWithVImage(string imageName, int index, bool isSelected)
        {
            LoadVImage(imageName, _avatarImg);
            
            _selectObj.SetActive(isSelected);
            _itemIdx = index;
        }

        public void ApplySelection(bool isSelected)
        {
            _selectObj.SetActive(isSelected);
        }

        public void SetSelectedHighlight(bool isSelected)
        {
            _selectObj.SetActive(isSelected);
        }

        public void UpdateSelection(bool isSelected)
        {
            _selectObj.SetActive(isSelected);
        }

        public Choose_Avatar_Item()
        {
        }
    }
}
