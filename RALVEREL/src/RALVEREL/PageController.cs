using RALVEREL.Rum;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Cysharp.Threading.Tasks;
using System.Linq;

namespace RALVEREL
{
    [DisallowMultipleComponent]
    public sealed class PageController : MonoBehaviour
    {
        /// <summary>
        /// 메인로비 UI에 사용할 System Notice의 No값 저장용 Collection
        /// 메인로비에 들어갈 때 마다 System Notice의 이미지와 내용을 갱신하는 처리가 있는데,
        /// 새로운 notice에 대해 갱신하고, 이전에 갱신한 notice들은 갱신을 하지 않아 네트워크 대역폭 줄이기 위해 사용.
        /// </summary>
        readonly List<int> _noticeNoArr = new List<int>();

        [Header("Game"), SerializeField] GameTableMonoFactory _gameTableMonoFactory = null;
        [SerializeField] MultiTableButtons2 _multitableButtons = null;
        [SerializeField] LayoutElement _tableLayout = null; // 게임 테이블 LayoutElement. 슬롯 변경시 사용
        [SerializeField] InGameTableSnap _gameTableSnap = null;

        [Header("Lobby"), SerializeField] LobbyUISlideController _main_lobby = default;

        [Header("Club"), SerializeField] RectTransform _clubLobbyParent;
        [SerializeField] GameObject _clubLobbyPrefab;

        Lobby_Club_View _clubLobbyView;

        readonly LongCycleCounter _gcKeyToken = new LongCycleCounter(1, long.MaxValue); // GCKey. tableInfo에서 생성되는 Unique Key
        long _recentGcKey = -1; // 탭이 추가되고 그 바로 전 탭이 닫힐 때 탭을 옮기기 위한 Key


        /// <summary>
        /// 마지막으로 활성화 된 게임을 활성화시킴
        /// RemoveTableByGCKey()을 통해 테이블을 닫을 때 사용
        /// </summary>
        public void MoveLastActivedGame()
        {
            if (Singleton2<TableManager>.Instance.Count == 0)
            {
                SetGameActive(false);
                return;
            }

            // This returns to the table that was focused before the current one, looked up by key
            // rather than by index, because indexes can change once tables are removed.
            var tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey(_recentGcKey);
            if (tableInfo != null)
            {
                MoveToAnyGameTabByGCIndex(tableInfo.GCIndex);
                return;
            }

            // If the remembered table is gone, focus falls back to the last index, e.g. Count 3
            // gives index 2.
            MoveToAnyGameTabByGCIndex(Singleton2<TableManager>.Instance.Count - 1);
        }

        /// <summary>
        /// PageController.Destroy 시 각종 리스너 해제
        /// </summary>
        void OnDestroy()
        {
            // Focus is cleared so that no table keeps a stale focused index after this page is
            // gone.
            Singleton2<TableManager>.Instance.FocusedGCIndex = -1;

            // 유니티 이벤트인 onAddTable의 경우는 UnityEvent가 null이 아니라, 호출 개수가 0인 리스너가 구독중이기 때문에 제거 처리가 필요.
            Singleton2<TableManager>.Instance.onAddTable.RemoveAllListeners();
            Singleton2<TableManager>.Instance.onHoldemLockLists.RemoveAllListeners();
            Singleton2<TableManager>.Instance.onMoveTable.RemoveAllListeners();
        }


        /// <summary>
        /// PageController에서 관리하는 ClubView인 Lobby_Club_View 전달
        /// </summary>
        public Lobby_Club_View GetClubLobbyView()
        {
            if (_clubLobbyView == null)
            {
                return null;
            }

            // The field already holds a Lobby_Club_View, so this returns the component found on
            // that object.
            return _clubLobbyView.GetComponent<Lobby_Club_View>();
        }

        /// <summary>
        /// 매개 변수인 gcIndex 값으로 전달된 table index에 해당하는 게임을 화면에 이동시킨다. (게임의 추가, 변경 시 화면 이동에 사용됨)
        /// </summary>
        /// <param name="gcIndex">넘겨주는 GCIndex 값</param>
        /// <param name="animate">탭 이동에 대한 애니메이션 적용 여부</param>
        void MoveToAnyGameTabByGCIndex(int gcIndex, bool animate = false)
        {
            // Indexes at or beyond Count are ignored, but a negative index such as -1 is not
            // caught by this check.
            if (gcIndex >= Singleton2<TableManager>.Instance.Count)
            {
                return;
            }

            _gameTableMonoFactory.GoTo(gcIndex, animate);
            OnTableFocused(gcIndex);
        }

        /// <summary>
        /// tableIndex 값에 해당하는 current 테이블 정보에서 GcKey 값을 가져와서 멤버변수로 저장
        /// </summary>
        void OnRecvCurTable(int gcIndex)
        {
            var tableInfo = Singleton2<TableManager>.Instance.GetTable(gcIndex);
            if (tableInfo != null)
            {
                _recentGcKey = tableInfo.GCKey;
            }
        }

        /// <summary>
        /// MultiTableScroll 이벤트 발생, MultiTable 의 호출 기능 - 해당 페이지로 이동
        /// 이전 GCIndex값에 해당하는 Current 테이블 정보를 가져와 _recentGcKey(이전 Key)에 저장한다.
        /// 이전 테이블과 새로 포커스 된 테이블의 HoldemGameTable을 찾아 탭 변경에 따른 새로 고침을 한다.
        /// MultiTable 버튼의 탭 변경 처리 및 사운드 포커스 갱신
        /// </summary>
        /// <param name="gcIndex">새로 포커스 될 GCIndex 값</param>
        void OnTableFocused(int gcIndex)
        {
            int prevGCIndex = Singleton2<TableManager>.Instance.FocusedGCIndex;

            // The outgoing table's key has to be saved before FocusedGCIndex is overwritten, so
            // that MoveLastActivedGame can return to this tab once a newer tab closes.
            OnRecvCurTable(prevGCIndex);

            Singleton2<TableManager>.Instance.FocusedGCIndex = gcIndex;

            HoldemGameTable table;
            if (Singleton2<TableManager>.Instance.TryGetTable(prevGCIndex, out _, out table))
            {
                table.RefreshByTabChange(false);
            }

            if (Singleton2<TableManager>.Instance.TryGetTable(gcIndex, out _, out table))
            {
                table.RefreshByTabChange(true);
                table.ShowTournamentButton();
            }

            _multitableButtons.OnChangeTab(prevGCIndex, Singleton2<TableManager>.Instance.FocusedGCIndex);
            Singleton2<OptionsManager>.Instance.Sound.SetStopSoundLoopSpecific(Singleton2<TableManager>.Instance.FocusedGCIndex);
        }

        /// <summary>
        /// 테이블 추가 프로세스:
        /// Tracks the analytics event.
        /// Creates the table and marks a related tournament registration as entered.
        /// Sends the RUM log.
        /// Hands the new table over to the table client, or moves to the new tab and sends the join request.
        /// </summary>
        /// <param name="createData">ICreateTableData</param>
        void ShowTable(TableCreateData createData)
        {
            Singleton2<AnalyticsManager>.Instance.TrackEvent(new GameStopRoute("AddTable"));

            if (!TryCreateTable(createData, out var gcKey, out int gcIndex, out int seatIndex))
            {
                return;
            }

            // Only Holdem create data carries a tournament number, so the registration is marked
            // as entered only for this kind of table.
            var hl = createData as HoldemTableCreateData;
            if (hl != null)
            {
                var tournamentInfo = Singleton2<TournamentRegistry>.Instance.FindRegistration(hl.TourNo, PlayerStatus.none);
                if (tournamentInfo != null)
                {
                    tournamentInfo.enter_yn = true;
                }
            }

            RumLogData rumLogData = RumLogData.CreateGameLog(SeatRequestKinds.SeatRequestKind.CreateTable, SeatRequestKinds.TableEntryKind.CreateTable, StepStatus.Succeeded);
            ProjectExtensions.SendRumLogNow(rumLogData, false);

            // When a table client socket exists, it receives the new table and the join request is
            // not sent from here; otherwise this process focuses the newest tab and joins the
            // table itself.
            if (NetworkBridge.TryGetSocket(out var tableClient))
            {
                tableClient.HandleTableEvent(gcKey, gcIndex, seatIndex, createData);
            }
            else
            {
                MoveToAnyGameTabByGCIndex(Singleton2<TableManager>.Instance.Count - 1);

                if (hl != null)
                {
                    NetworkHub.Sender.GetGsInfo(hl.GsNo, gcIndex, gcKey, hl.ClubNo, hl.TourNo, hl.TableNo);
                }
            }
        }

        /// <summary>
        /// 테이블 생성
        /// 빈 GCIndex와 좌석 인덱스를 찾고, GCKey를 발급하여 테이블 정보를 생성한 뒤 TableManager에 추가.
        /// 메인 프로세스가 아니면 게임 테이블을 생성하고 화면에 표시.
        /// </summary>
        bool TryCreateTable(TableCreateData createData, out long gcKey, out int gcIndex, out int seatIndex)
        {
            gcKey = -1;
            gcIndex = -1;
            seatIndex = -1;

            gcIndex = Singleton2<TableManager>.Instance.FindFreeGCIndex();
            seatIndex = Singleton2<TableManager>.Instance.FindFreeSeatIndex();

            // Either missing a free slot or missing a free seat means the table limit has been
            // reached, and the user sees the max tables message.
            if (gcIndex == -1 || seatIndex == -1)
            {
                RumLogData rumLogData = RumLogData.CreateGameLog(SeatRequestKinds.SeatRequestKind.CreateTable, SeatRequestKinds.TableEntryKind.CreateTable, StepStatus.Failed).SetMessage("max tables").AddStackTrace();
                ProjectExtensions.SendRumLogBatch(rumLogData, false);

                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_info"), Singleton2<LocalizationManager>.Instance.Translate("msg_max_tables"), "", "", null, null, SizeCategory.Small, PopupCode.Common);
                return false;
            }

            // A game process reuses the key it was given by the environment; any other process
            // draws the next value from the counter, which runs from 1 up to long.MaxValue.
            gcKey = AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : _gcKeyToken.GetServerTime();
            var tableInfo = TableFactory.CreateTable(gcKey, gcIndex, seatIndex, createData);
            if (tableInfo == null)
            {
                RumLogData rumLogData = RumLogData.CreateGameLog(SeatRequestKinds.SeatRequestKind.CreateTable, SeatRequestKinds.TableEntryKind.CreateTable, StepStatus.Failed).SetMessage("Failed To Create TableInfo. ICreateTableData is not validated.");
                ProjectExtensions.SendRumLog(rumLogData, false);

                return false;
            }

            Singleton2<TableManager>.Instance.AddTable(tableInfo);
            
            // The main process only records the table and creates no view here, so focus and the
            // lobby switch happen only where the table is actually drawn.
            if (!AppEnvironment.IsMainProcess())
            {
                _gameTableMonoFactory.CreateTable(tableInfo);
                SetGameActive(true);
                OnTableFocused(gcIndex);
            }

            return true;
        }

        /// <summary>
        /// Clubs의 Lobby_Club_View를 화면에 표시
        /// </summary>
        /// <param name="clubNo">_clubLobbyView의 ShowPopup에 넘겨주는 값. club No인 것으로 추정</param>
        /// <param name="viewOption">_clubLobbyView의 ShowPopup에 넘겨주는 값</param>
        public void ShowClubLobbyView(int clubNo, int viewOption)
        {
            // The club view is created lazily and reset to unit scale at the origin each time it
            // is shown.
            if (!UnityExtensions.IsValid(_clubLobbyView))
            {
                var go = Instantiate(_clubLobbyPrefab);
                _clubLobbyView = go.transform.GetComponent<Lobby_Club_View>();
                _clubLobbyView.transform.SetParent(_clubLobbyParent);
            }

            var rectTransform = _clubLobbyView.transform as RectTransform;
            rectTransform.localScale = Vector3.one;
            rectTransform.anchoredPosition3D = Vector3.zero;
            _clubLobbyView.ShowPopup(clubNo, viewOption);
        }

        /// <summary>
        /// Clubs의 Lobby_Club_View를 화면에 표시하고 클럽을 연다
        /// </summary>
        public void ShowClubLobbyPopup(int clubNo, int viewOption)
        {
            if (!UnityExtensions.IsValid(_clubLobbyView))
            {
                var go = Instantiate(_clubLobbyPrefab);
                _clubLobbyView = go.transform.GetComponent<Lobby_Club_View>();
                _clubLobbyView.transform.SetParent(_clubLobbyParent);
            }

            var rectTransform = _clubLobbyView.transform as RectTransform;
            rectTransform.localScale = Vector3.one;
            rectTransform.anchoredPosition3D = Vector3.zero;
            _clubLobbyView.ShowPopup(clubNo, viewOption);
        }

        /// <summary>
        /// 클럽로비 닫기, _clubLobbyView를 비활성화한 뒤 Destroy
        /// </summary>
        public void CloseClubLobbyView()
        {
            if (_clubLobbyView == null)
            {
                return;
            }

            _clubLobbyView.gameObject.SetActive(false);
            Destroy(_clubLobbyView.gameObject);
            _clubLobbyView = null;
        }

        /// <summary>
        /// 게임의 활성화 / 비활성화 설정. 메인 로비는 반대로 설정됨
        /// </summary>
        /// <param name="isActive">게임 활성화 여부. false 일 때 FocusedGCIndex을 초기화</param>
        void SetGameActive(bool isActive)
        {
            if (!isActive)
            {
                Singleton2<TableManager>.Instance.FocusedGCIndex = -1;
            }

            // The single & evaluates both sides; the multi-table buttons are refreshed only on
            // non-desktop clients and only when a game is being shown.
            if (!AppEnvironment.IsDesktopGameClient() & isActive)
            {
                _multitableButtons.Refresh();
            }

            // The lobby and the game views are mutually exclusive, so the lobby always takes the
            // opposite state.
            SetLobbyActive(!isActive);
        }

        /// <summary>
        /// 클럽로비 종료 처리. clubNo가 0이거나 현재 열린 클럽과 같을 때 클럽로비를 닫음
        /// </summary>
        /// <param name="clubNo">닫을 클럽 번호. 0이면 클럽과 관계없이 닫음</param>
        public void QuitClubLobby(int clubNo = 0)
        {
            if (!IsLobbyLayoutActive())
            {
                return;
            }

            var club_lobby = FindObjectOfType<Lobby_Club_View>();

            if (UnityExtensions.IsValid(club_lobby))
            {
                // Club number 0 means close whatever club is open; the leave and sync messages go
                // out only when the club is closed.
                if (clubNo == 0 || clubNo == club_lobby.GetClubNo())
                {
                    NetworkHub.Sender.EndClubLobbyView();
                    //클럽 로비를 닫기
                    club_lobby.OnClickClose();

                    Singleton2<PopupManager3>.Instance.SyncSystem(0, 0, true);
                }
                else
                {
                    //현재 내가 등록한 클럽 과 다른 클럽의 esc는 처리 안해줌
                    return;
                }
            }

            // The lobby sync is sent when no club view exists, or after a matching club was
            // closed.
            NetworkHub.Sender.StartMainLobby(0, 0, true);
        }

        public bool IsLobbyLayoutActive()
        {
            return _main_lobby.activeSelf;
        }


        void Awake()
        {
            Singleton2<GameViewRegistry>.Instance.SetPageController(this);
            Singleton2<GameViewRegistry>.Instance.AssignMultiTableButtons(_multitableButtons);
            LayoutManager.RegisterCanvas(transform.GetComponent<RectTransform>(), true);

            // These subscriptions are undone in OnDestroy; adding a listener twice would make each
            // table event run twice.
            Singleton2<TableManager>.Instance.onAddTable.AddListener(ShowTable);
            Singleton2<TableManager>.Instance.onHoldemLockLists.AddListener(OnRecvHoldemLockLists);
            Singleton2<TableManager>.Instance.onMoveTable.AddListener(MoveToAnyGameTabByGCIndex);

            _gameTableMonoFactory.onPanelChanged.AddListener(OnTableFocused);
        }


        /// <summary>
        /// PageController에서 관리하는 LobbyUISlider 전달
        /// </summary>
        public bool TryGetMainLobby(out LobbyUISlideController mainLobby)
        {
            mainLobby = _main_lobby;
            return UnityExtensions.IsValid(_main_lobby);
        }

        /// <summary>
        /// MainLobby에서 관리하는, tab 매개변수에 해당하는 LobbyPanel 전달.
        /// 로비가 비활성화 상태이면 null 전달
        /// </summary>
        /// <param name="tab">getter에 사용할 mainlobby panel</param>
        public GameObject GetMainLobbyPanel(LobbyTab tab)
        {
            if (!IsLobbyLayoutActive())
            {
                return null;
            }

            return _main_lobby.GetPanel(tab);
        }

        /// <summary>
        /// MainLobby가 Satellite 탭일 때 현재 LobbyPanel 전달
        /// </summary>
        public GameObject GetCurrentSatellitePanel()
        {
            if (!IsLobbyLayoutActive())
            {
                return null;
            }

            if (!_main_lobby.is_satellite())
            {
                return null;
            }

            return _main_lobby.GetCurPanel();
        }

        /// <summary>
        /// MainLobby가 일반 페이지가 아닐 때 현재 LobbyPanel 전달
        /// </summary>
        public GameObject GetActiveLobbyPanel()
        {
            if (!IsLobbyLayoutActive())
            {
                return null;
            }

            if (!_main_lobby.IsNonStandardPage())
            {
                return null;
            }

            return _main_lobby.GetCurPanel();
        }

        /// <summary>
        /// QR코드로 접속했을 경우의 처리
        /// </summary>
        IEnumerator CheckQRPopup(LobbyTab tab)
        {
            // The short wait lets the lobby buttons finish setting up before the page changes.
            yield return new WaitForSeconds(0.1f);
            _main_lobby.SetPage(tab, false);
        }

        void Start()
        {
            SetGameActive(false);
            if (FSMonoSingleton<iOSNativePlugin>.Instance.QRCodeQuickAction().Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                if (false == Singleton2<PopupManager3>.Instance.TryGetPopup<MePanel_QRCode_Popup>(PopupType2.QR_Code_Popup, out _, -1L))
                {
                    Singleton2<PopupManager3>.Instance.ShowQRCode();

                    //QR코드로 접속한 경우 Me 페이지로 보내기 위한 처리.
                    //버튼 세팅 후 보내줘야 하기 때문에 코루틴 사용
                    StartCoroutine(CheckQRPopup(LobbyTab.me));
                }
            }

            RectTransform roRectTransform = _gameTableSnap.transform as RectTransform;
            // The table layout's minimum height is matched to the snap area's height as it stands
            // at Start.
            _tableLayout.minHeight = roRectTransform.rect.height;
        }

        public void OnApplicationPause(bool pauseStatus)
        {
            // The QR popup is shown only on resume, only when the quick action flag is "true", and
            // only if no QR popup is already open.
            if (pauseStatus || !FSMonoSingleton<iOSNativePlugin>.Instance.QRCodeQuickAction().Equals("true", StringComparison.OrdinalIgnoreCase) || Singleton2<PopupManager3>.Instance.TryGetPopup<MePanel_QRCode_Popup>(PopupType2.QR_Code_Popup, out _, -1L))
            {
                return;
            }

            Singleton2<PopupManager3>.Instance.ShowQRCode();
            if (IsLobbyLayoutActive())
            {
                _main_lobby.SetPage(LobbyTab.me, false);
            }
        }

        public void ShowPrivateRenreVelwordPopup(bool isPaused)
        {
            // Here the quick action must equal "text/plain" exactly, since the comparison is
            // case-sensitive.
            if (isPaused || !FSMonoSingleton<iOSNativePlugin>.Instance.QRCodeQuickAction().Equals("text/plain", StringComparison.Ordinal) || Singleton2<PopupManager3>.Instance.TryGetPopup<MePanel_QRCode_Popup>(PopupType2.PrivateGame_Password, out _, -1L))
            {
                return;
            }

            Singleton2<PopupManager3>.Instance.ShowQRCode();
            if (IsLobbyLayoutActive())
            {
                _main_lobby.NavigateToPage(LobbyTab.finalStage, false);
            }
        }

        /// <summary>
        /// 새로운 System Notice No를 목록에 추가 (0이나 중복은 무시)
        /// </summary>
        public void AddSystemNoticeNo(int noticeNo)
        {
            // Zero and duplicate numbers are ignored, so each notice is fetched once.
            if (noticeNo == 0 || _noticeNoArr.Contains(noticeNo))
            {
                return;
            }

            _noticeNoArr.Add(noticeNo);
        }

        /// <summary>
        /// GCKey에 해당하는 테이블을 제거하고 마지막으로 활성화 된 게임으로 이동
        /// </summary>
        public void RemoveTableByGCKey(long gcKey)
        {
            // A game process holds a single table, so closing it shuts the whole process down.
            if (AppEnvironment.IsGameProcess())
            {
                AppEnvironment.ShutdownSafely();
                return;
            }

            var tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey(gcKey);
            // When the key is not known locally, only the scheduling call for that key is made.
            if (tableInfo == null)
            {
                NetworkBridge.Schedule(gcKey);
                return;
            }

            int gcIndex = tableInfo.GCIndex;
            // The table is removed from the manager before the view is destroyed and focus moves,
            // so MoveLastActivedGame sees the updated Count.
            Singleton2<TableManager>.Instance.RemoveTable(gcIndex);
            if (UnityExtensions.IsValid(_gameTableMonoFactory))
            {
                _gameTableMonoFactory.Destroy(gcIndex);
            }

            MoveLastActivedGame();
            _multitableButtons.OnTableRemove();

            if (tableInfo is HoldemTableViewModel viewModel)
            {
                if (UnityExtensions.IsValid(viewModel.View))
                {
                    viewModel.View.ShowTournamentButton();
                }

                NetworkBridge.Schedule(gcKey);
            }
        }

        /// <summary>
        /// HoldemLockLists 수신 시 각 항목으로 테이블을 생성한다.
        /// 테스트 프로세스이면 마지막 테이블로 이동.
        /// 테이블 클라이언트가 있으면 생성된 테이블을 전달하고, 없으면 테이블 입장 요청을 보낸다.
        /// </summary>
        void OnRecvHoldemLockLists(List<ClubPackets.P_CONN_LockList> lockLists)
        {
            var tupleList = new System.Collections.Generic.List<System.Tuple<long, int, int>>();

            if (lockLists.Count == 0)
            {
                return;
            }

            foreach (var lockList in lockLists)
            {
                if (TryCreateTable(new HoldemTableCreateData(lockList), out var gcKey, out int gcIndex, out int seatIndex))
                {
                    tupleList.Add(new System.Tuple<long, int, int>(gcKey, gcIndex, seatIndex));
                }
                else
                {
                    tupleList.Add(new System.Tuple<long, int, int>(-1L, -1, -1));
                }
            }

            if (AppEnvironment.IsTestProcess())
            {
                MoveToAnyGameTabByGCIndex(Singleton2<TableManager>.Instance.Count - 1);
            }

            if (NetworkBridge.TryGetSocket(out var tableClient))
            {
                for (int tableIndex = 0, tcount = tupleList.Count; tableIndex < tcount; ++tableIndex)
                {
                    // A tuple counts as valid only when key, table slot and seat are all set;
                    // lockLists[tableIndex] is paired with tupleList[tableIndex] by position,
                    // because a failed entry is kept in tupleList as an invalid tuple.
                    if (-1L != tupleList[tableIndex].Item1 && -1 != tupleList[tableIndex].Item2 && -1 != tupleList[tableIndex].Item3)
                    {
                        tableClient.HandleTableEvent(tupleList[tableIndex].Item1, tupleList[tableIndex].Item2, tupleList[tableIndex].Item3, new HoldemTableCreateData(lockLists[tableIndex]));
                    }
                }
            }
            else
            {
                for (int tableIndex = 0, tcount = tupleList.Count; tableIndex < tcount; ++tableIndex)
                {
                    if (-1L != tupleList[tableIndex].Item1 && -1 != tupleList[tableIndex].Item2 && -1 != tupleList[tableIndex].Item3)
                    {
                        NetworkHub.Sender.GetGsInfo(lockLists[tableIndex].gs_no, tupleList[tableIndex].Item2, tupleList[tableIndex].Item1, lockLists[tableIndex].club_no, lockLists[tableIndex].tour_no, lockLists[tableIndex].table_no);
                    }
                }
            }
        }

        /// <summary>
        /// 메인로비의 표시 활성화 / 비활성화 처리
        /// 활성화 시 클럽로비 갱신 및 게임 테이블 메뉴 닫기
        /// </summary>
        /// <param name="isActive">메인로비 활성화 여부</param>
        void SetLobbyActive(bool isActive = false)
        {
            // The lobby is switched only on a real state change, so the club lobby refresh and
            // menu close do not repeat when it is already active.
            if (isActive != _main_lobby.activeSelf)
            {
                _main_lobby.SetActive(isActive);

                if (isActive)
                {
                    RefreshClubLobbyView();

                    _gameTableSnap.CloseMenu(false);
                }
            }
        }


        /// <summary>
        /// 클럽로비의 뷰를 갱신시킨다.
        /// </summary>
        public void RefreshClubLobbyView()
        {
            if (UnityExtensions.IsValid(_clubLobbyView))
            {
                _clubLobbyView.GetComponent<Lobby_Club_View>().Refresh();
            }
        }

        /// <summary>
        /// 클럽로비가 열려 있으면 뷰를 갱신시킨다.
        /// </summary>
        public void RefreshClubLobbyIfOpen()
        {
            if (UnityExtensions.IsValid(_clubLobbyView))
            {
                _clubLobbyView.GetComponent<Lobby_Club_View>().Refresh();
            }
        }

        /// <summary>
        /// PageController의 MainLobby를 갱신
        /// </summary>
        public void UpdateMainLobby()
        {
            if (UnityExtensions.IsValid(_main_lobby))
            {
                if (!_main_lobby.activeSelf)
                {
                    return;
                }

                _main_lobby.UpdateClubList();
            }
        }

        /// <summary>
        /// PageController의 MainLobby의 커리어 패널 설정
        /// </summary>
        public void LobbyCareerPanelSetting()
        {
            if (UnityExtensions.IsValid(_main_lobby) && _main_lobby.activeSelf != false)
                _main_lobby.LobbyCareerPanelSetting();
        }

        /// <summary>
        /// MainLobby가 활성화 되어 있으면 커리어 패널 설정
        /// </summary>
        public void RefreshLobbyCareerPanel()
        {
            if (UnityExtensions.IsValid(_main_lobby) && _main_lobby.Active)
                _main_lobby.LobbyCareerPanelSetting();
        }

        /// <summary>
        /// PageController의 MainLobby의 클럽 리스트 리프레시
        /// </summary>
        /// <param name="force">RefreshClubList에 전달되는 강제 리프레시 여부</param>
        public void RefreshMainLobby(bool force = false)
        {
            if (UnityExtensions.IsValid(_main_lobby))
            {
                if (_main_lobby.activeSelf == false)
                    return;

                _main_lobby.RefreshClubList(force);
            }
        }

        // publish system notice to mainlobby UI
        void PublishSystemNotice(int messageNo, string title, string content, int imageHeight, string imagePath = "")
        {
            var messageCell = new KeyedAction(
                PopupNoticeType.notice,
                () =>
                {
                    Singleton2<PopupManager3>.Instance.ShowNoticeMessagePopup(messageNo, title, content, imageHeight, imagePath);
                });
            
            Singleton2<LobbyController>.Instance.MainLobby.AddSorted(messageCell);
        }

        /// <summary>
        /// 서버에 저장된 System Notice 정보(타이틀, 컨텐츠, 이미지 등)을 가져와서 UI을 표시
        /// </summary>
        public async UniTaskVoid SystemNoticeDetailAsync(float delaySeconds = 0)
        {
            if (AppEnvironment.IsGameProcess())
                return;

            if (_noticeNoArr.Count > 0)
            {
                // Only one queued notice is handled per call and it is removed before the request,
                // so a failed request is not retried.
                var messageNo = _noticeNoArr[0];
                _noticeNoArr.RemoveAt(0);

                var success = await ApiClient.Endpoints.SystemNoticeApi.PostSystemNotice(messageNo, (byte)Singleton2<LocalizationManager>.Instance.GetSelectedLanguage(), false);

                // A notice is shown only when the call succeeds and the server result code is 0.
                if (success.IsSucceeded && success.Resp.result == 0)
                {
                    var detailDto = success.Resp;

                    var title = detailDto.title;
                    var content = detailDto.notice;
                    var imageHeight = detailDto.img_h;
                    var image = detailDto.Img;

                    // A notice without an image is published at once with an empty image path.
                    if (string.IsNullOrEmpty(image))
                    {
                        PublishSystemNotice(messageNo, title, content, imageHeight, "");
                        return;
                    }

                    await DownloadNoticeImageAsync(image, messageNo, title, content, imageHeight);
                }
            }
        }

        async UniTask DownloadNoticeImageAsync(string imageName, int messageNo, string title, string content, int imageHeight)
        {
            var filename = NumberFormatting.ResolveAppFilePathWithSuffix("notice",
                imageName); //풀네임.
            // A cached image file is reused so the same banner is not downloaded again.
            if (File.Exists(filename) == true)
            {
                PublishSystemNotice(messageNo, title, content, imageHeight, filename);
                return;
            }

            var success =
                await ApiClient.ImageApi.ImageRequests.LoadImageAsync("banner", imageName);

            // If the download fails, the notice is still published, just without an image.
            if (!success.IsSucceeded)
            {
                PublishSystemNotice(messageNo, title, content, imageHeight, "");
                return;
            }

            var promotionBannerFileName = NumberFormatting.ResolveAppFilePathWithSuffix("notice", imageName);

            ManagedFolderCleaner.CreateAndWriteBytes(promotionBannerFileName, success.Data, (int)success.DownloadBytes);

            PublishSystemNotice(messageNo, title, content, imageHeight, promotionBannerFileName);
        }
    }
}
