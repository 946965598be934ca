/*
 * Draws a table window's title bar and wires its window buttons to a `TableTitleViewModel` and its
 * `Context`. The body stays hidden and ignores input until a view model is applied. Table info
 * arrives through an interaction request and is cached in the `_gameType`, `_tableName` and
 * `_blindInfo` fields. Each change, and each `IsHost` change, restarts `TitleRefreshRoutine`,
 * which picks an image or text title by game category. The routine ends by reporting the frame
 * width through `_onFrameSizeChanged`, which the binding forwards to `FrameSizeChangedCommand`.
 */
using System.Collections;
using RALVEREL;
using Loxodon.Framework.Interactivity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PCVersionMenu : ViewBase<TableTitleViewModel>
{
    public const float Height = 31f;

    [SerializeField]
    private CanvasGroup _bodyCanvasGroup;

    [Header("Title")]
    [SerializeField]
    private RectTransform _titleSetRectTransform;
    [SerializeField]
    private GameObject _titleImg;
    [SerializeField]
    private Text _titleText;
    [Space]
    [SerializeField]
    private float titleRightOnBig;
    [SerializeField]
    private float titleRightOnSmall;

    [Header("Commands")]
    [SerializeField]
    private GameObject _gcObj;
    [SerializeField]
    private RectTransform _hostOptionRect;
    [Space]
    [SerializeField]
    private GameObjectWrapper _maximizeObj;
    [SerializeField]
    private Button _buttonMaximize;
    [SerializeField]
    private GameObjectWrapper _restoreObj;
    [SerializeField]
    private Button _buttonRestore;
    [SerializeField]
    private Button _buttonMinimize;
    [SerializeField]
    private Button _buttonClose;
    [SerializeField]
    private Button _buttonLayoutCascade;
    [SerializeField]
    private Button _buttonLayoutTile;
    [Space]
    [SerializeField]
    private Button _buttonToLobby;
    [SerializeField]
    private Button _buttonHostOption;
    [SerializeField]
    private GameObjectWrapper _gameSettingObj;
    [SerializeField]
    private Button _buttonGameSetting;

    /// <summary>
    /// The last table info received, cached so any later refresh, such as an `IsHost` change, can
    /// rebuild the title without new data.
    /// </summary>
    private GameCategory _gameType;
    private bool _isHost;
    private string _tableName = string.Empty;
    private string _blindInfo = string.Empty;
    private readonly UnityEvent<float> _onFrameSizeChanged = new UnityEvent<float>();

    public bool IsHost
    {
        get
        {
            return _isHost;
        }
        set
        {
            _isHost = value;
            _hostOptionRect.gameObject.SetActive(_isHost);
            // Only the x of `offsetMax` changes; its y is kept. For example, `titleRightOnSmall` =
            // 80 gives `offsetMax.x` = -80, keeping the title clear of the host option.
            _titleSetRectTransform.offsetMax = new Vector2(_isHost ? -titleRightOnSmall : -titleRightOnBig, _titleSetRectTransform.offsetMax.y);
            RefreshTitle();
        }
    }

    private void Awake()
    {
        _titleImg.SetActive(true);
        _titleText.text = string.Empty;
        _bodyCanvasGroup.alpha = 0f;
        _bodyCanvasGroup.interactable = false;
        _bodyCanvasGroup.blocksRaycasts = false;
        // Before any table info arrives, the name and blinds are empty, so the SlotCasino and
        // Holdem branches both show the image.
        RefreshTitle();
    }

    private void OnApplicationFocus(bool hasFocus)
    {
        // Each window button goes through `ForceRefresh` only when focus is lost; regaining focus
        // does nothing.
        if (!hasFocus)
        {
            GeneralExtensions.ForceRefresh(_buttonMaximize);
            GeneralExtensions.ForceRefresh(_buttonRestore);
            GeneralExtensions.ForceRefresh(_buttonMinimize);
            GeneralExtensions.ForceRefresh(_buttonClose);
            GeneralExtensions.ForceRefresh(_buttonLayoutCascade);
            GeneralExtensions.ForceRefresh(_buttonLayoutTile);
            GeneralExtensions.ForceRefresh(_buttonToLobby);
            GeneralExtensions.ForceRefresh(_buttonHostOption);
            GeneralExtensions.ForceRefresh(_buttonGameSetting);
        }
    }

    public void Init()
    {
        _gcObj.SetActive(AppEnvironment.IsGameProcess());
    }

    protected override void ApplyDataContext(TableTitleViewModel viewModel)
    {
        base.ApplyDataContext(viewModel);
        // Binding makes the body visible and enables input.
        _bodyCanvasGroup.alpha = 1f;
        _bodyCanvasGroup.interactable = true;
        _bodyCanvasGroup.blocksRaycasts = true;
    }

    /// <summary>
    /// The title and host option follow the table; the frame's buttons run its window's commands.
    /// </summary>
    protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<TableTitleViewModel>, TableTitleViewModel> bindingSet)
    {
        bindingSet.Bind(this).For(v => v.OnTableInfoChanged).To(vm => vm.TitleChangeRequest);
        bindingSet.Bind(this).For(v => v.IsHost).To(vm => vm.IsHost).OneWay();
        bindingSet.Bind(_gameSettingObj).For(v => v.Active).To(vm => vm.ShowSetting).OneWay();
        bindingSet.Bind(_maximizeObj).For(v => v.Active).ToExpression(vm => !vm.Context.Maximized.Value).OneWay();
        bindingSet.Bind(_restoreObj).For(v => v.Active).ToExpression(vm => vm.Context.Maximized.Value).OneWay();
        bindingSet.Bind(_buttonMaximize).For(v => v.onClick).To(vm => vm.Context.MaximizeCommand);
        bindingSet.Bind(_buttonRestore).For(v => v.onClick).To(vm => vm.Context.MaximizeCommand);
        bindingSet.Bind(_buttonMinimize).For(v => v.onClick).To(vm => vm.Context.MinimizeCommand);
        bindingSet.Bind(_buttonClose).For(v => v.onClick).To(vm => vm.Context.MenuCloseCommand);
        bindingSet.Bind(_buttonLayoutCascade).For(v => v.onClick).To(vm => vm.Context.LayoutCascadeCommand);
        bindingSet.Bind(_buttonLayoutTile).For(v => v.onClick).To(vm => vm.Context.LayoutTileCommand);
        bindingSet.Bind(_buttonToLobby).For(v => v.onClick).To(vm => vm.Context.ToLobbyCommand);
        bindingSet.Bind(_buttonHostOption).For(v => v.onClick).To(vm => vm.ClickHostOptionCommand);
        bindingSet.Bind(_buttonGameSetting).For(v => v.onClick).To(vm => vm.ClickGameSettingCommand);
        bindingSet.Bind(this).For(v => v._onFrameSizeChanged).To(vm => vm.Context.FrameSizeChangedCommand);
    }

    private void OnTableInfoChanged(object sender, InteractionEventArgs args)
    {
        // A null context, or one that is not a `TableProcessInfo`, is ignored and the current
        // title stays.
        TableProcessInfo info = args.Context as TableProcessInfo;
        if (info != null)
        {
            _gameType = info.ProcessType;
            _tableName = info.TableName;
            _blindInfo = info.BlindInfo;
            RefreshTitle();
        }
    }

    private void RefreshTitle()
    {
        // Unity cannot start a coroutine on an inactive object, so no refresh runs while
        // `activeSelf` is false.
        if (activeSelf)
        {
            StartCoroutine(TitleRefreshRoutine());
        }
    }

    private void NotifyFrameSize()
    {
        // The reported width is 95 outside the desktop client, 240 on it, or 240 plus the host
        // option's width when that is active. For example, a 60-wide host option gives 300.
        if (!AppEnvironment.IsDesktopGameClient())
        {
            _onFrameSizeChanged?.Invoke(95f);
            return;
        }
        if (_hostOptionRect.gameObject.activeSelf)
        {
            _onFrameSizeChanged?.Invoke(240f + _hostOptionRect.rect.width);
            return;
        }
        _onFrameSizeChanged?.Invoke(240f);
    }

    private IEnumerator TitleRefreshRoutine()
    {
        switch (_gameType)
        {
            case GameCategory.SlotCasino:
                // SlotCasino needs only a name. A blank or whitespace name falls back to the
                // image.
                if (string.IsNullOrWhiteSpace(_tableName))
                {
                    _titleImg.SetActive(true);
                    _titleText.gameObject.SetActive(false);
                }
                else
                {
                    _titleImg.SetActive(false);
                    _titleText.gameObject.SetActive(true);
                    _titleText.resizeTextForBestFit = true;
                    _titleText.resizeTextMinSize = 2;
                    _titleText.text = _tableName;
                }
                break;
            case GameCategory.Holdem:
                // Holdem shows text only when both the name and the blind info are non-blank.
                if (string.IsNullOrWhiteSpace(_tableName) || string.IsNullOrWhiteSpace(_blindInfo))
                {
                    _titleImg.SetActive(true);
                    _titleText.gameObject.SetActive(false);
                }
                else
                {
                    _titleImg.SetActive(false);
                    _titleText.gameObject.SetActive(true);
                    // Waits a frame so the just-activated text and the title area are laid out
                    // before they are measured.
                    yield return WaitForSecondsCache.WaitForEndOfFrame;

                    // Best fit is off while measuring and truncating, so the widths come from the
                    // fixed font size. It is turned back on after the final text is set, letting
                    // that text shrink down to size 2.
                    _titleText.resizeTextForBestFit = false;
                    _titleText.text = _blindInfo;
                    float blindWidth = LayoutUtility.GetPreferredWidth(_titleText.rectTransform);
                    // The name gets whatever width the blind text leaves. For example, a 300-wide
                    // title area and 90-wide blinds leave 210; if the blinds are wider than the
                    // area, the width is clamped to 0.
                    Vector2 nameSize = new Vector2(Mathf.Max(0f, _titleSetRectTransform.rect.width - blindWidth), _titleSetRectTransform.rect.height);
                    // The name is cut with "..." to fit the space left, and the blind info is
                    // appended whole after it.
                    _titleText.text = UiTextHelpers.TruncateWithPostfixInSize(_titleText, nameSize, _tableName, "...") + _blindInfo;
                    _titleText.resizeTextForBestFit = true;
                    _titleText.resizeTextMinSize = 2;
                }
                break;
            default:
                // Any other category always shows the image.
                _titleImg.SetActive(true);
                _titleText.gameObject.SetActive(false);
                break;
        }

        // Waits another frame so the host option's rect reflects any activation before its width
        // is read.
        yield return WaitForSecondsCache.WaitForEndOfFrame;
        NotifyFrameSize();
    }
}
