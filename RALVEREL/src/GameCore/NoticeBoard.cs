/*
 * Scrolling ticker. Set places the text at the start, sizes its rect and starts scrolling. Update
 * then moves the text left by a fixed step each frame until it has passed fully off the left, and
 * at that point hides the text and the backdrop. The board registers itself with GameViewRegistry
 * in Awake and reads its own width in Start for the end-of-scroll test.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class NoticeBoard : MonoBehaviour
    {
        [SerializeField]
        private Text _textNoticeBoard; 
		
        [SerializeField]
        private GameObject _goBack;
		
        private bool _scroll_yn = false;
		
        /// <summary>
        /// Applied per frame and not scaled by time, so the scroll speed follows the frame rate.
        /// </summary>
        private float _speed = 3.0f;
		
        float _text_width;
		
        float _parent_width;

        // Start is called before the first frame update
        void Start()
        {
           var rect = gameObject.GetComponent<RectTransform>();
           _parent_width = rect.rect.width;
        }

        private void Awake()
        {
            Singleton2<GameViewRegistry>.Instance.AssignNoticeBoard(this);
        }

        void Update()
        {
            if (!_scroll_yn)
            {
                return;
            }
			
            if (null == _textNoticeBoard)
            {
                return;
            }

            var rect = _textNoticeBoard.GetComponent<RectTransform>();
			
            rect.Translate(-_speed, 0, 0);

			
            // Stops once x drops below minus the sum of both widths; with a parent of 800 and text
            // of 300, scrolling ends once x < -1100.
            if (rect.anchoredPosition.x < -(this._parent_width + this._text_width))
            {
                _textNoticeBoard.gameObject.SetActive(false);
				
                _goBack.SetActive(false);
				
                _scroll_yn = false;
            }
        }
        
        /// <summary>
        /// Returns the text's preferred width and, as a side effect, widens its rect to that width
        /// plus 20 while keeping the height; str is not read.
        /// </summary>
        public static float GetSizeOfWord(Text text, string str)
        {
            var width = text.preferredWidth;
            var rect = text.GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(width + 20, rect.rect.height);

            return width;
        }

        public void Set(string t)
        {
            if (null == _textNoticeBoard)
            {
                return;
            }
			
            _textNoticeBoard.text = t;
			
            _text_width = GetSizeOfWord(_textNoticeBoard, _textNoticeBoard.text);

            // Resets the text to the start position so each new message scrolls from the
            // beginning.
            _textNoticeBoard.GetComponent<RectTransform>().anchoredPosition = new Vector3(0, 0, 0);

            _textNoticeBoard.gameObject.SetActive(true);
			
            _goBack.SetActive(true);
			
            _scroll_yn = true;
        }
	}
}
