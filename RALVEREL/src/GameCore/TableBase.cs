using UnityEngine;

namespace RALVEREL {
    /// <summary>
    /// 현재 테이블 타입에 상태에 따라서 UI 처리할 부분이 많아서 TableBase를 새로 만듦
    /// </summary>
    public abstract class TableBase<T> : ViewBase<T>, ITableViewBindable where T : ContentUnit {
        /// <summary>
        /// 인게임 사이드 팝업 중 TableBase의 스택을 타지 않는 팝업에 대한 컨트롤러
        /// <para>ClosePopup()으로 팝업을 닫을 수는 없지만, BackButton이나 SetActive() 사용을 통해서 팝업을 닫을 때 각각의 스택을 가진 팝업을 닫을 수 있음</para>
        /// <para>탑뷰 > 버튼 씬 > 탑뷰 프리팹에서 컨트롤러 오브젝트를 별도로 확인 가능</para>
        /// </summary>
        [SerializeField, Header("Popup")] protected TablePopupController _tablePopupController;
        /// <summary>
        /// Loading controller assigned in the inspector for derived table views.
        /// </summary>
        [SerializeField] protected GameLoadingController _goLoading;
        protected T _tableInfo;

        /// <summary>
        /// A view model of another type becomes null through the 'as' cast, and GCKey then reads
        /// -1.
        /// </summary>
        public void SetTableViewModel(IPooledTableView viewModel) => SetViewModel(viewModel as T);

        /// <summary>
        /// 테이블 설정 버튼
        /// </summary>
        public void OnClickTableGameSetting() {
            // In non-standalone builds, side popups and the multi-table and auto buy-in popups are
            // closed first so the setting screen is not stacked over them.
            if (AppEnvironment.IsStandaloneBuild() == false) {
                Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
                Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.AuthoBuyIn_Popup, false);
                GetTablePopupController().ClosePopup(PopupType2.InGameTableHostSetting);
                GetTablePopupController().ClosePopup(PopupType2.InGameRealTimeResultPopup);
                GetTablePopupController().ClosePopup(PopupType2.InGameHandHistoryPopup);
                GetTablePopupController().ClosePopup(PopupType2.BuyIn);
                GetTablePopupController().ClosePopup(PopupType2.InGameMyProfile);
                GetTablePopupController().ClosePopup(PopupType2.InGameChatEmoji);
                GetTablePopupController().ClosePopup(PopupType2.InGameTopUp);
                GetTablePopupController().ClosePopup(PopupType2.TourInfo);
            }
            // GCKey is -1 when no table info is bound.
            Singleton2<PopupManager3>.Instance.ShowTableSetting(GCKey);
        }

        /// <summary>
        /// OnEnable and OnDisable both go to one hook, so subclasses react to visibility in one
        /// place.
        /// </summary>
        private void OnDisable() => OnVisibilityChanged(false);

        protected virtual void OnDestroy() { }

        protected virtual void OnVisibilityChanged(bool isActive) { }

        protected long GCKey => _tableInfo == null   ? -1 : _tableInfo.GCKey;
        public TablePopupController GetTablePopupController() => _tablePopupController;
        private void OnEnable() => OnVisibilityChanged(true);
    }
}
