/*
 * Shows a paged, scrollable list of satellite tournaments for one of three level stages, with a
 * "my tournament" filter and an invite-earn button. A forced Refresh takes a new view uid from
 * DataManager and asks the scroll to reload. List requests go out through
 * NetworkHub.Sender.StartMttLists tagged with the current stage, filter state and view uid.
 * Incoming update packets are drawn only when their view_uid matches, so replies to earlier
 * requests are dropped. Closing or disabling the panel sends EndMttLists for the current uid, and
 * the invite-earn button is rebuilt on enable and whenever the EventParadiseReferer signal fires.
 */
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;
using Cysharp.Threading.Tasks;

namespace RALVEREL
{
    public class SatellitePanel : MonoBehaviour , IPanelController
    {
        [SerializeField] private SatelliteScroll _scroll;
        [SerializeField] private GGCheckButton _my_tournament;
        [SerializeField] private GameObject[] _stage_objs;
        [SerializeField] private Button[] _stage_change_btns_;

        [SerializeField] private Button _inviteEarnButton;
        [SerializeField] private GameObject _inviteEarnAlert;
        [SerializeField] private Image _inviteEarnIconImage;

        /// <summary>
        /// Identifies the current list session: it starts at 0, is replaced by each Refresh(true),
        /// is sent with every request and is compared against each update packet.
        /// </summary>
        private int _view_uid = 0;
        /// <summary>
        /// Starts at stage_1 and is changed by InitPanel or the stage buttons; every list request
        /// carries it.
        /// </summary>
        private LevelStage _satellite_stage = LevelStage.stage_1;
        public bool IsMyTournamentFilterOn()
        {
            return _my_tournament.IsCheck();
        }

        public void SendSatelliteRequest(int answerId, int startPosition, bool force)
        {
            // Unlike RequestSatelliteList and SendOnlineSatelliteList, passes IsCheckActive()
            // rather than IsCheck() as the filter flag.
            NetworkHub.Sender.StartMttLists(answerId, startPosition, 
                _satellite_stage, _my_tournament.IsCheckActive(), 
                force, _view_uid);
        }

        public void Draw_P_MTT_Lists_Update_INFO(LiveTourPackets.P_MTT_Lists_Update_INFO recv)
        {
            // A packet from before the last forced refresh, for example one answering a request
            // made before a filter or stage change, carries an older uid and is ignored.
            if (recv.view_uid != _view_uid)
            {
                return;
            }

            _scroll.SetDisp(_view_uid, recv.total_cnt, recv.s_idx, recv.datas);
        }

        public void ChangeFilter()
        {
            Renewal(true);
        }

        public void OnClickStageChangeBtn(bool bNext)
        {
            var prevType = _satellite_stage;
            // Stages step in the order stage_1, stage_2, stage_final; at stage_2, next gives
            // stage_final and previous gives stage_1, while previous at stage_1 and next at
            // stage_final leave the stage unchanged.
            switch (_satellite_stage)
            {
            case LevelStage.stage_1:
                _satellite_stage = bNext ? LevelStage.stage_2 : LevelStage.stage_1;
                break;
            case LevelStage.stage_2:
                _satellite_stage = bNext ? LevelStage.stage_final : LevelStage.stage_1;
                break;
            case LevelStage.stage_final:
                _satellite_stage = bNext ? LevelStage.stage_final : LevelStage.stage_2;
                break;
            default:
                break;
            } 

            // Only a real stage change takes a new view uid and reloads the list; the buttons are
            // refreshed either way.
            if (prevType != _satellite_stage)
            {
                ChangeFilter();
            }

            RefreshStageBtns();

        }

        public void SendOnlineSatelliteList(int answerId, int start_Pos, bool force)
        {
            NetworkHub.Sender.StartMttLists(
                answerId, start_Pos,
                _satellite_stage, _my_tournament.IsCheck(),
                force, _view_uid);
        }

        public void SetActivePanel(bool isActive)
        {
            if (isActive)
            {
                // Opening resets the scroll, forces a new view uid and reload, then syncs the
                // stage buttons and objects.
                _scroll.InitScroll();
                Refresh(true);
                RefreshStageBtns();
                if (DataManager.Instance.InviteEarnInfo.IsRunEvent)
                {
                    // The notification request is sent only while the invite-earn event is
                    // running.
                    NetworkHub.Sender.SendNotification(0, true);
                }
                Singleton2<AnalyticsManager>.Instance.TrackEvent(new PanelOpenedMessage(GetType()));
            }
            else
            {
                // Closing stops any animation or scroll motion, scrolls back to item 0 over 0.5 if
                // there are items, then ends server list updates for the current uid.
                if (_scroll.IsAnyAnimationRunning())
                    _scroll.CancelAllAnimations();

                if (_scroll.Velocity.magnitude > 0)
                    _scroll.StopMovement();

                if(_scroll.GetItemCnt() > 0)
                    _scroll.ScrollTo(0, 0.5f, 0);
                _scroll.SetCheckScroll(false);
                NetworkHub.Sender.EndMttLists(_view_uid);
            }
        }

        public void OnReconnect()
        {
            Refresh(true);
        }

        private void OnEnable()
        {
            // The handler stays registered while the panel is enabled and is removed in OnDisable;
            // the direct call syncs the button with current data without waiting for a signal.
            EventRouter.Register(true, SignalNames.EventParadiseReferer, OnEventInviteEarnChanged);
            OnEventInviteEarnChanged(null);
        }

        public void RequestSatelliteList(int answerId, int startPosition, bool force)
        {
            NetworkHub.Sender.StartMttLists(answerId, startPosition, 
                _satellite_stage, _my_tournament.IsCheck(),
                force, _view_uid);
        }

        public void MyTournamentFilterUpdate()
        {
            // Unchecking the filter triggers no reload here.
            if (_my_tournament.IsCheck())
            {
                Refresh(true);
            }
        }

        private void RefreshStageBtns()
        {
            // A null or empty array skips both the buttons and the stage objects; otherwise at
            // least two buttons are expected.
            if (_stage_change_btns_ == null || _stage_change_btns_.Length == 0)
            {
                return;
            }

            // Button 0 is disabled at stage_1 and button 1 at stage_final, so neither can step
            // past the ends of the stage order.
            _stage_change_btns_[0].interactable = _satellite_stage != LevelStage.stage_1;
            _stage_change_btns_[1].interactable = _satellite_stage != LevelStage.stage_final;

            RefreshStageObjs();
        }

        private void RefreshStageObjs()
        {
            // Exactly one of the first three objects is shown, the one matching the current stage.
            _stage_objs[0].SetActive(_satellite_stage == LevelStage.stage_1);
            _stage_objs[1].SetActive(_satellite_stage == LevelStage.stage_2);
            _stage_objs[2].SetActive(_satellite_stage == LevelStage.stage_final);
        }

        private void OnDisable()
        {
            // This also ends list updates when the panel is disabled without going through
            // SetActivePanel(false).
            NetworkHub.Sender.EndMttLists(_view_uid);
            EventRouter.Register(false, SignalNames.EventParadiseReferer, OnEventInviteEarnChanged);
        }

        public void Renewal(bool isForce)
        {
            Refresh(isForce);
        }

        private void OnClickInviteEarnButton()
        {
            Singleton2<PopupManager3>.Instance.ShowInviteEarnPopup();
        }

        private void InitInviteEarnButton()
        {
            // Without a valid button nothing is updated, not even the alert.
            if (!UnityExtensions.IsValid(_inviteEarnButton))
            {
                return;
            }

            if (UnityExtensions.IsValid(_inviteEarnAlert))
            {
                _inviteEarnAlert.SetActive(DataManager.Instance.InviteEarnInfo.IsAlert);
            }

            if (DataManager.Instance.InviteEarnInfo.IsRunEvent)
            {
                if (!_inviteEarnButton.gameObject.activeSelf)
                {
                    _inviteEarnButton.gameObject.SetActive(true);
                }

                // The icon is looked up in a bundle named after the brand, under the asset name
                // "Icon_" plus the brand; if it is not found, a bundle update starts without being
                // awaited and the current sprite stays until this method runs again.
                var BrandIcon = Singleton2<AssetBundleManager>.Instance.LoadSprite(DataManager.Instance.InviteEarnInfo.BrandName,
                    $"Icon_{DataManager.Instance.InviteEarnInfo.BrandName}");
                if (BrandIcon != null)
                {
                    _inviteEarnIconImage.sprite = BrandIcon;
                    _inviteEarnIconImage.SetNativeSize();
                }
                else
                {
                    Singleton2<AssetBundleManager>.Instance.StartBundleUpdate().Forget();
                }
            }
            else
            {
                _inviteEarnButton.gameObject.SetActive(false);
            }
        }

        private void Start()
        {
            if (UnityExtensions.IsValid(_inviteEarnButton))
            {
                // Start runs once per component, so the click listener is added once even when the
                // panel is enabled repeatedly.
                _inviteEarnButton.onClick.AddListener(OnClickInviteEarnButton);
            }
        }

        public void Draw_P_MTT_Lists_Start_RES(LiveTourPackets.P_MTT_Lists_Start_RES recv)
        {
            var viewUid = recv.view_uid;
        }

        public void OnClickToggleMyTournamentFilter()
        {
            ChangeFilter();
        }

        public void OnClickMyTicket()
        {
            Singleton2<PopupManager3>.Instance.ShowMyTicketPopup();
        }

        public void InitPanel(int viewMenuType)
        {
            // Menu types 2, 3 and 4 pick stage_1, stage_2 and stage_final; any other value keeps
            // the current stage. Only the stage objects are refreshed here, not the buttons or the
            // list.
            if (viewMenuType == 2)
            {
                _satellite_stage = LevelStage.stage_1;
            } else if (viewMenuType == 3)
            {
                _satellite_stage = LevelStage.stage_2;
            } else if (viewMenuType == 4)
            {
                _satellite_stage = LevelStage.stage_final;
            }
            RefreshStageObjs();
        }

        public void Refresh(bool isForce = true)
        {
            // A non-forced refresh does nothing, while a forced one takes a fresh key so that
            // replies still in flight for the old key are discarded.
            if (isForce)
            {
                _view_uid = DataManager.Instance.alloc_sequential_key();
                _scroll.SendUpdate(true, true);
            }
        }

        private void OnEventInviteEarnChanged(HSVariant2 sender)
        {
            InitInviteEarnButton();
        }
    }
}
