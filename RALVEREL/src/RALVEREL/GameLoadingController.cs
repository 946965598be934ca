/*
 * Shows or hides a loading overlay for a hold'em table. check_loading shows loading when the
 * session reports its table info present and either the connection is not connected or a manual
 * show was requested, and it makes the overlay transparent when no user is logged in. show and
 * show_manual only switch the object on, while Update polls check_loading every frame and hides
 * the object through updateVisual once loading ends. InitLoading must supply the table view model
 * before any check runs.
 */
using UnityEngine;

namespace RALVEREL
{
    public class GameLoadingController : MonoBehaviour
    { 
        [SerializeField] GameObject _basic_obj;
        [SerializeField] GameObject _bg_obj;

        public GameObject Bg { get { return _bg_obj; } }

        HoldemTableViewModel _tableInfo;

        bool _manual_show;

        bool _show_loading = false;
        bool _transparent_yn = false;

        public void show()
        {
            _show_loading = check_loading(ref _transparent_yn);
            if (_show_loading)
            {
                if (!gameObject.activeSelf)
                {
                    gameObject.SetActive(true);
                    updateVisual();
                }
            }
        }

        public void InitLoading(HoldemTableViewModel tableInfo)
        {
            _tableInfo = tableInfo;
            _show_loading = false;
            _transparent_yn = false;
        }

        private void OnDisable()
        {
            _show_loading = false;
            _transparent_yn = false;
        }

        public void show_manual(bool show)
        {
            _manual_show = show;
            if(show)
                this.show();
        }

        void updateVisual()
        {
            if(!_show_loading)
            {
                gameObject.SetActive(false);
                return;
            }

            if (!_bg_obj.activeSelf)
            {
                _bg_obj.SetActive(true);
            }

            var changeColor = _bg_obj.GetComponent<UnityEngine.UI.Image>().color;
            // A transparent overlay gets alpha 0 and hides the basic object; otherwise the
            // background is dimmed to alpha 0.3 and the basic object is shown.
            var changeAlpah = _transparent_yn ? 0.0f : 0.3f;
            changeColor.a = changeAlpah;
            _bg_obj.GetComponent<UnityEngine.UI.Image>().color = changeColor;

            if (_transparent_yn == _basic_obj.activeSelf)
            {
                _basic_obj.SetActive(!_transparent_yn);
            }
        }

        private void Update()
        {
            bool new_show = false;
            bool new_transparent = false;

            new_show = check_loading(ref new_transparent);
            // Visuals refresh when loading has ended or when transparency flips; a still-shown
            // state with the same transparency leaves everything as it is.
            if (!new_show || _transparent_yn != new_transparent)
            {
                _show_loading = new_show;
                _transparent_yn = new_transparent;
                updateVisual();
            }
        }

        public bool check_loading(ref bool transParent)
        {
            bool ret = false;
            // Comparing the ?. result with == false makes a null Session count as not loading.
            if (_tableInfo.Session?.IsTableInfoMissing() == false &&
                (_tableInfo.Session?.GetState() != ConnectionState2.connected ||
                _manual_show))
            {
                ret = true;
                if (!Singleton2<LoginManager>.Instance.IsLogined)
                    transParent = true;
            }
            return ret;
        }
    }
}
