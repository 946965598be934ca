/*
 * Extends the UGUI Button with visual states. On Awake it turns a child Image named dim or
 * release, in one of several casings, into a hidden translucent overlay, and records the starting
 * colours of the assigned image and text. Pointer down, up, enter and exit set two flags, then
 * call self_loadData, which redraws from those flags and the interactable state. A disabled button
 * hides its overlays and takes fixed grey colours. An enabled one restores the recorded colours
 * and shows the pressed overlay while it is held.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

[AddComponentMenu("UI/GGButton")]
public class GGButton : Button
{
    UnityEvent mOnDown = new UnityEvent(); // 실제 동작에서는 pressed 인데 API naming을 맞추기 위함.
    UnityEvent mOnUp = new UnityEvent();

    [SerializeField] public Image _images;
    [SerializeField] public Text _texts;

    GameObject _active_obj;
    GameObject _rollover_obj;
    bool _btn_down_yn;
    bool _rollover_yn;

    /// <summary>
    /// Colours used while the button is not interactable; the backup fields below keep the scene
    /// colours so they can be put back.
    /// </summary>
    Color _img_color = NumberFormatting.ParseHexColor("#7C7C7C", "#000000FF");
    
    Color _text_color = NumberFormatting.ParseHexColor("#636363", "#000000FF");

    Color _img_backup_color = Color.black;
    Color _text_backup_color = Color.black;

    protected override void OnEnable()
    {
        base.OnEnable();
        self_loadData();
    }

    protected override void Awake()
    {
        base.Awake();

        // Passing true includes inactive children, so an overlay that starts hidden is still
        // found; if several match, the last one in the array becomes _active_obj.
        Image[] image_lists = GetComponentsInChildren<Image>(true);
        if(image_lists != null)
        {
            foreach (Image node in image_lists)
            {
                if(node.gameObject.name == "dim" || node.gameObject.name == "Dim" || node.gameObject.name == "DIM" || node.gameObject.name == "Release" || node.gameObject.name == "release" || node.gameObject.name == "RELEASE")
                {
                    // Keeps the original RGB with alpha 40/255 (about 16%); the anchors and zero
                    // offsets stretch the overlay over the whole button rect.
                    node.color = new Color(node.color.r, node.color.g, node.color.b, 40f / 255f);
                    node.GetComponent<RectTransform>().anchorMin = Vector2.zero;
                    node.GetComponent<RectTransform>().anchorMax = Vector2.one;
                    node.GetComponent<RectTransform>().offsetMin = Vector2.zero;
                    node.GetComponent<RectTransform>().offsetMax = Vector2.zero;
                    _active_obj = node.gameObject;
                }
            }
        }
        
        if(null != _images)
        {
            _img_backup_color = _images.color;
        }
        if(null != _texts)
        {
            _text_backup_color = _texts.color;
        }

        if(null != _active_obj)
        {
            _active_obj.SetActive(false);
        }
        if(null != _rollover_obj)
        {
            _rollover_obj.SetActive(false);
        }
    }

    public UnityEvent onDown
    {
        get { return mOnDown; }
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        base.OnPointerDown(eventData);
        // onDown fires on every press, even when the button is not interactable; only the visual
        // pressed state is gated.
        mOnDown.Invoke();

        if(gameObject.GetComponent<Button>().interactable == true)
        {
            _btn_down_yn = true;
            self_loadData();
        }
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {
        base.OnPointerEnter(eventData);
        if(gameObject.GetComponent<Button>().interactable == true)
        {
            _rollover_yn = true;
            self_loadData();
        }
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        base.OnPointerExit(eventData);
        _rollover_yn = false;
        self_loadData();
    }

    void self_loadData()
    {
        
        if(gameObject.GetComponent<Button>().interactable != true)
        {
            if(_active_obj != null)
            {
                _active_obj.SetActive(false);
            }
            if(_rollover_obj != null)
            {
                _rollover_obj.SetActive(false);
            }
            
            if(null != _images)
            {
                _images.color = _img_color;
            }
            if(null != _texts)
            {
                _texts.color = _text_color;
            }
        }
        else
        {
            bool temp_active_yn = false;
            bool temp_rollover_yn = false;
            // Pressed wins over hover: with down true and rollover true, only the active overlay
            // is shown.
            if(_btn_down_yn == true)
            {
                temp_active_yn = _btn_down_yn;
                temp_rollover_yn = false;
            }
            else
            {
                temp_active_yn = false;
                temp_rollover_yn = _rollover_yn;
            }
            
            if(_active_obj != null)
            {
                _active_obj.SetActive(temp_active_yn);
            }
            if(_rollover_obj != null)
            {
                _rollover_obj.SetActive(temp_rollover_yn);
            }
            
            if(null != _images)
            {
                _images.color = _img_backup_color;
            }
            if(null != _texts)
            {
                _texts.color = _text_backup_color;
            }
        }
    }
    
    public override void OnPointerUp(PointerEventData eventData)
    {
        base.OnPointerUp(eventData);
        // onUp also fires regardless of interactable; clearing the flag before the redraw removes
        // the pressed overlay.
        mOnUp.Invoke();
        _btn_down_yn = false;
        self_loadData();
    }
    
    public UnityEvent onUp
    {
        get { return mOnUp; }
    }

    /// <summary>
    /// Going through this method instead of setting interactable directly makes the colours and
    /// overlays update at once.
    /// </summary>
    public void SetInteractable(bool bInteractable)
    {
        gameObject.GetComponent<Button>().interactable = bInteractable;
        self_loadData();
    }
}
