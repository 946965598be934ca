/*
 * Runs the bundle update screen in two phases. GetInfoAsync shows the checking area with an
 * animated dot suffix while the manager collects outdated bundles. DownloadAsync then shows the
 * download area and subscribes OnDownloadProgress to the manager's progress event for the length
 * of the download. Each progress callback smooths the displayed byte count, shows the remaining
 * item count and MB totals, and moves the slider. Awake picks one text colour for all three labels
 * before either phase runs.
 */
using System.Collections;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using BundleInfo = ApiClient.BrandInfo;

namespace RALVEREL
{
    /// <summary>
    /// 번들 다운로드 화면 UI
    /// </summary>
    public class AssetBundleDownloadView : UIMonoBehaviour
    {
        // ~MB 표시 포맷
        private const string DownloadBytesFormat = "({0:F2} MB / {1:F2} MB)";

        // UI에 보여지는 진행 바이트 스케일에 사용하는 MB 값
        private const int ScaleMega = 1 * 1024 * 1024;

        // 화면 표시용 다운로드 바이트 스케일값
        private long _viewDownloadedBytes = 0L;

        //  다운로드 정보 텍스트 포맷
        private string _downloadInfoFormat;

        #region Inspecter

        [Header("Get Info")]
        [SerializeField]
        private GameObject _GetList_Area_Obj;

        [SerializeField]
        private Text _get_list_text;

        [Header("Download")]
        [SerializeField]
        private GameObject _DownLoad_Area_Obj;

        [SerializeField]
        private Slider _assetbundle_download_slider;

        [SerializeField]
        private Text _top_text;

        [SerializeField]
        private Text _bottom_text;

        #endregion


        private Color _textColorDefault = new Color(1f, 1f, 1f, 0.5607843f);
        private Color _textColorWithLogo = new Color(0.647f, 0.675f, 0.729f, 1f);

        /// <summary>
        /// Counts one-second ticks for UpdateCheckText and is never reset in this class, so a later
        /// check continues from the previous count.
        /// </summary>
        private int _update_list_timer;

        /// <summary>
        /// 업데이트 확인 텍스트 비동기
        /// </summary>
        private IEnumerator UpdateCheckText()
        {
            string textStatus = Singleton2<LocalizationManager>.Instance.Translate("label_update_check");

            // The area is checked only after each wait, so the text can be set once more after
            // GetInfoAsync hides it.
            while (_GetList_Area_Obj.activeSelf)
            {
                yield return new WaitForSeconds(1f);

                // The counter is incremented before the switch, so the first tick already shows
                // one dot and every tick from the third on shows three.
                _update_list_timer++;

                // 1 → 1. → 1.. → 1... 순으로 애니메이션
                switch (_update_list_timer)
                {
                    case 0:
                        _get_list_text.text = textStatus;
                        break;
                    case 1:
                        _get_list_text.text = textStatus + ".";
                        break;
                    case 2:
                        _get_list_text.text = textStatus + "..";
                        break;
                    default:
                        _get_list_text.text = textStatus + "...";
                        break;
                }
            }
        }

        /// <summary>
        /// 다운로드 비동기
        /// </summary>
        public async UniTask DownloadAsync(List<ApiClient.BrandInfo> datas)
        {
            _top_text.text = string.Empty;
            _bottom_text.text = string.Empty;
            _assetbundle_download_slider.value = 0f;
            _DownLoad_Area_Obj.SetActive(true);

            // Subscribing before the await lets progress from the very first bundle reach the
            // labels.
            Singleton2<AssetBundleManager>.Instance.OnProgress.AddListener(OnDownloadProgress);

            var resultInfo = await Singleton2<AssetBundleManager>.Instance.DownloadBundlesAsync(datas, false);

            // Once removed, progress events raised after this point, including any during
            // StartBundleUpdate, no longer reach this view.
            Singleton2<AssetBundleManager>.Instance.OnProgress.RemoveListener(OnDownloadProgress);

            if (resultInfo.FailCount > 0)
            {
                // Any failed bundle starts a new update run without awaiting it, so this method
                // still hides the area and returns at once.
                Singleton2<AssetBundleManager>.Instance.StartBundleUpdate().Forget();
            }

            if (UnityExtensions.IsValid(_DownLoad_Area_Obj))
            {
                _DownLoad_Area_Obj.SetActive(false);
            }
        }

        /// <summary>
        /// 업데이트 대상 리스트 가져오기 비동기
        /// </summary>
        public async UniTask<List<ApiClient.BrandInfo>> GetInfoAsync()
        {
            _get_list_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_update_check");
            _GetList_Area_Obj.SetActive(true);
            // No handle to the coroutine is kept; it ends by itself once the area is deactivated
            // below.
            StartCoroutine(UpdateCheckText());
            var getListResult = await Singleton2<AssetBundleManager>.Instance.CollectOutdatedBundlesTask();
            _GetList_Area_Obj.SetActive(false);
            return getListResult;
        }

        void Awake()
        {
            Color a = SceneRouter.LoginEnteredOnce ? this._textColorWithLogo : this._textColorDefault;
            this._get_list_text.color = a;
            this._top_text.color = a;
            this._bottom_text.color = a;
        }

        /// <summary>
        /// 바이트를 MB 단위로 변환
        /// </summary>
        private float ToMegabytes(long bytes)
        {
            // Dividing as decimal before the cast keeps the fraction, for example 1,572,864 bytes
            // gives 1.5.
            return (float)decimal.Divide(bytes, new decimal(ScaleMega));
        }


        #region Callback Events
        /// <summary>
        /// 다운로드 진행률 갱신 이벤트 핸들러
        /// </summary>
        private void OnDownloadProgress(IDownloadProgress info)
        {
            // While items remain after the current one, the shown count moves a tenth of the way
            // toward the reported bytes with integer division: from 0 with 10,485,760 reported it
            // becomes 1,048,576, then 1,992,294. On the last item it takes the reported value
            // directly.
            _viewDownloadedBytes = (info.CurrentIndex + 1 < info.TotalCount)
                ? (this._viewDownloadedBytes * 9L + info.DownloadedBytes) / 10L
                : info.DownloadedBytes;

            // The format is translated on the first callback and cached; an empty or whitespace
            // result is translated again next time.
            if (string.IsNullOrWhiteSpace(_downloadInfoFormat))
            {
                _downloadInfoFormat = Singleton2<LocalizationManager>.Instance.Translate("msg_download_info");
            }

            // Counts the current item as remaining: 5 total at index 0 shows 5, at index 4 shows
            // 1.
            _top_text.text = string.Format(_downloadInfoFormat, info.TotalCount - info.CurrentIndex);

            if (_viewDownloadedBytes <= 0)
            {
                _bottom_text.text = string.Format(DownloadBytesFormat, 0L, ToMegabytes(info.TotalBytes));
            }
            else
            {
                _bottom_text.text = string.Format(DownloadBytesFormat, ToMegabytes(_viewDownloadedBytes), ToMegabytes(info.TotalBytes));
            }

            // A zero total fills the bar instead of dividing by zero; otherwise 1 MB of 4 MB gives
            // 0.25.
            _assetbundle_download_slider.value = (info.TotalBytes > 0) ? ToMegabytes(_viewDownloadedBytes) / ToMegabytes(info.TotalBytes) : 1.0f;
        }
        #endregion

    }
}
