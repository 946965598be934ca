/*
 * Drives a live-tour panel whose layout depends on a brand string. When the brand changes, Reset
 * picks one redeem subpanel and one entry of _panels, and UpdateUI sets the how-to block. For
 * brands other than Ralverel, tour lists are requested through _list_scroll and NetworkHub.Sender.
 * Each request is tagged with a freshly allocated _view_uid, and list replies carrying any other
 * key are dropped. Register and cancel replies keep _register_tour_list current and are passed on
 * to the active redeem panel.
 */
using System.Collections.Generic;
using System.Linq;
using tortenia;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class PassportPanel : MonoBehaviour, IPanelController
    {
        [SerializeField] private PassportPanel_PassportScroll _scroll;
        [SerializeField] private PassportPanel_ListScroll _list_scroll;
        [SerializeField] private GGCheckButton _only_register_tour;
        [SerializeField] private GameObject[] _panels;

        [SerializeField] private Text _howToText;

        [SerializeField] private GameObject _howToObj;

        [SerializeField] private PassportPanel_GalleVan _galleVanPanel;
        [SerializeField] private PassportPanel_Luxon _luxonPanel;
        [SerializeField] private PassportPanel_Amazon _amazonPanel;

        public SignalRegistry<string, Sprite> _passport_imgs = new SignalRegistry<string, Sprite>();

        private string _brand_2 = "";

        /// <summary>
        /// Tour numbers the user is registered in. A start reply that asks for it replaces the
        /// whole set, register and cancel replies adjust single entries, and IsRegisteredTour reads
        /// it.
        /// </summary>
        private SortedSet<int> _register_tour_list = new SortedSet<int>();

        private PassportPanel_Redeem _currentRedeemPanel;

        /// <summary>
        /// Key of the current list request. Every new request allocates a fresh one, so replies to
        /// an earlier request no longer match and the Draw_ handlers ignore them.
        /// </summary>
        private int _view_uid;


        public void SendTourListPacket(string currentMembershipBrand4House)
        {
            // Passing the current brand again returns here, so the panels are not reset and no new
            // list request is sent.
            if (string.Equals(_brand_2, currentMembershipBrand4House))
                return;

            // Both Reset and UpdateUI read _brand_2, so it is stored before they run.
            _brand_2 = currentMembershipBrand4House;

            Reset();
            UpdateUI();
            
            //ggp을 제외한 별도의 스킨일때만
            if (!NumberFormatting.IsRalverelBrand(_brand_2))
            {
                _view_uid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
                _list_scroll.SendUpdate(true, true,false, false);
            }
        }

        public void Draw_P_Live_Tour_List_Update_INFO(
            LiveTourPackets.P_Live_Tour_List_Update_INFO recvPacket)
        {
            if(NumberFormatting.IsRalverelBrand(_brand_2))
                return;

            // The XOR is non-zero exactly when the two keys differ, so this is an equality test:
            // only the reply to the latest request is drawn.
            if (0 != (recvPacket.view_uid ^ _view_uid))
                return;

            _list_scroll.SetDisp(
                _view_uid,
                recvPacket.total_cnt,
                recvPacket.s_idx,
                recvPacket.datas);
            
        }

        /// <summary>
        /// Register replies are recorded as registrations and cancel replies as removals; the
        /// redeem panel gets the packet either way.
        /// </summary>
        public virtual void HandleTourRegistrationPacket(pk_encoder packet)
        {
            LiveTourPackets.P_Live_Tour_Register_RES registerRES = packet as LiveTourPackets.P_Live_Tour_Register_RES;
            if (registerRES != null)
            {
                OnAfterRegisterTour(registerRES.live_tour_no, true);
            }
            else
            {
                LiveTourPackets.P_Live_Tour_Cancel_RES cancelRES = packet as LiveTourPackets.P_Live_Tour_Cancel_RES;
                if (cancelRES != null)
                {
                    OnAfterRegisterTour(cancelRES.live_tour_no, false);
                }
            }

            // _currentRedeemPanel is null unless Reset matched one of three brands. When it is
            // set, it receives the packet whatever its type, even one that is neither a register
            // nor a cancel reply.
            if (_currentRedeemPanel != null)
            {
                _currentRedeemPanel.OnRedeemMessageReceived(packet);
            }
        }
        /// <summary>
        /// Register replies are recorded as registrations and cancel replies as removals here.
        /// </summary>
        public virtual void HandleTourCancellationPacket(pk_encoder packet)
        {
            // Dispatch is the same as in HandleTourRegistrationPacket, so either reply type is
            // handled through either method.
            LiveTourPackets.P_Live_Tour_Register_RES registerRES = packet as LiveTourPackets.P_Live_Tour_Register_RES;
            if (registerRES != null)
            {
                OnAfterRegisterTour(registerRES.live_tour_no, true);
            }
            else
            {
                LiveTourPackets.P_Live_Tour_Cancel_RES cancelRES = packet as LiveTourPackets.P_Live_Tour_Cancel_RES;
                if (cancelRES != null)
                {
                    OnAfterRegisterTour(cancelRES.live_tour_no, false);
                }
            }

            if (_currentRedeemPanel != null)
            {
                _currentRedeemPanel.OnRedeemMessageReceived(packet);
            }
        }

        private void OnEnable()
        {
            // Re-applies the how-to text and visibility for the stored brand each time the object
            // is enabled.
            UpdateUI();
        }

        private void Awake()
        {
            // Chooses panels from the initial _brand_2, before any brand has been passed in
            // through SendTourListPacket.
            Reset();
        }

        public void OnReconnect()
        {
        }

        public void OnMembershipStateChanged(bool delay)
        {
        }

        public void OnPanelRefreshed()
        {
        }

        /// <summary>
        /// Applies a register or cancel result. SortedSet ignores adding a number already present
        /// and removing one that is absent, so repeated replies leave the set unchanged. The tour's
        /// row is redrawn at the end in both cases.
        /// </summary>
        private void OnAfterRegisterTour(int liveTourNo, bool add)
        { 
            if(add)
            {
                _register_tour_list.Add(liveTourNo);
            }
            else
            {
                _register_tour_list.Remove(liveTourNo);
                //ggp스타일에서는 해제하면 바로 사라짐
                //기존방식을 무시하고 아래 코드를 넣어서 주션유저로부터 응답도 오지 않은 상태에서
                //리스트를 완전히 다시 작성하기 때문에 지금 해제한 아이템은 하나더라도
                //리스트가 누정되어 버림
                //누정이 일어나지 않도록 해제한 경우라면 아래를 실행하지 않도록 한다.
                // 개선을 원한다고 하더라도 주션서버로부터 해제 응답이 도착한 이후에 리스트를
                // 다시 받고 다시 표시하는 구조가 바람직함.
               
                if (_only_register_tour.IsCheck())
                {
                    // With the registered-only filter on, the list is requested again under a new
                    // key so a cancelled tour drops out. Without the filter, only the row is
                    // redrawn below.
                    _view_uid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
                    _list_scroll.SendUpdate(true, true, false, false);
                }
            }
            _list_scroll.UpdateItemByTourNo(liveTourNo);
        }

        public void SendLiveEventList(
            int start_idx,
            int line_num,
            bool is_scl,
            bool is_force,
            bool is_fake)
        {
            // Uses the current _view_uid, so the reply matches only if no newer key has been
            // allocated in the meantime. The last argument passes the registered-only filter
            // state.
            NetworkHub.Sender.StartLiveTourList(
                _view_uid,
                start_idx,
                line_num,
                _brand_2,
                is_scl,
                is_force,
                is_fake,
                _only_register_tour.IsCheck());
        }

        public void StopTourListUpdates()
        {
            NetworkHub.Sender.EndLiveTourList();
        }

        public bool IsRegisteredTour(int liveTourNo)
        {
            return _register_tour_list.Contains(liveTourNo);
        }

        public void StopLiveEventUpdates()
        {
            NetworkHub.Sender.EndLiveTourList();
        }

        public void OnClickPurchaseMembership()
        {
            Singleton2<PopupManager3>.Instance.SendClosePopup();
        }


        public void SetActivePanel(bool isActive)
        {
            if (isActive)
            {
                // Opening re-initialises the scroll and requests a fresh list under a new key with
                // all four SendUpdate flags set. The other refresh paths pass false for the last
                // two flags.
                _list_scroll.InitScroll();

                _view_uid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
                _list_scroll.SendUpdate(true, true, true, true);
                
                Singleton2<AnalyticsManager>.Instance.TrackEvent(new PanelOpenedMessage(GetType()));
            }

            else
            {
                // Closing stops the scroll check and ends the live list stream. The redeem panel
                // below is shown in both cases.
                _list_scroll.SetCheckScroll(false);
                NetworkHub.Sender.EndLiveTourList();
            }

            if (_currentRedeemPanel != null)
            {
                _currentRedeemPanel.Show();
            }
        }

        public void OnClick_only_register_tour()
        {
            // Toggling the filter replaces the key, so replies for the previous filter state are
            // dropped.
            _view_uid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
            _list_scroll.SendUpdate(true, true, false, false);
        }

        public void Renewal(bool delay)
        {
        }

        public void InitPanel(int brand_2)
        {
        }

        /// <summary>
        /// Here register adds and cancel removes, as in the two handlers above.
        /// </summary>
        public virtual void ResDataInfo(pk_encoder packet)
        {
            LiveTourPackets.P_Live_Tour_Register_RES registerRES = packet as LiveTourPackets.P_Live_Tour_Register_RES;
            if (registerRES != null)
            {
                OnAfterRegisterTour(registerRES.live_tour_no, true);
            }
            else
            {
                LiveTourPackets.P_Live_Tour_Cancel_RES cancelRES = packet as LiveTourPackets.P_Live_Tour_Cancel_RES;
                if (cancelRES != null)
                {
                    OnAfterRegisterTour(cancelRES.live_tour_no, false);
                }
            }

            if (_currentRedeemPanel != null)
            {
                // Unlike the two Handle methods, this passes the packet to the redeem panel
                // through ResDataInfo rather than OnRedeemMessageReceived.
                _currentRedeemPanel.ResDataInfo(packet);
            }
        }

        /// <summary>
        /// The how-to block is hidden for the Amazon brand, and its text depends on whether the
        /// brand is Ralverel.
        /// </summary>
        void UpdateUI()
        {
            _howToObj.SetActive(!NumberFormatting.IsAmazonBrand(_brand_2));

            if (!NumberFormatting.IsRalverelBrand(_brand_2))
            {
                //기존 라벨에서 텍스트 변경
                _howToText.text = Singleton2<LocalizationManager>.Instance.Translate("label_how_to_live_events");
            }
            else
            {
                // 특정 brand가 있으면 문구추가
                _howToText.text = Singleton2<LocalizationManager>.Instance.Translate("label_how_to_ggpoer_t$");
            }
        }

        
        public void RefreshTourListView()
        {
            _view_uid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
            _list_scroll.SendUpdate(true, true,false, false);
        }
        
        public void Draw_P_Live_Tour_List_Start_RES(LiveTourPackets.P_Live_Tour_List_Start_RES recvPacket)
        {
            if(NumberFormatting.IsRalverelBrand(_brand_2))
                return;

            if (0 != (recvPacket.view_uid ^ _view_uid))
                return;

            // The registered set is replaced only when the reply carries it. Otherwise the set
            // kept by register and cancel replies stays as it is.
            if (recvPacket.is_req_register_tour_list)
            {
                _register_tour_list = new SortedSet<int>(recvPacket.register_tour_list);
            }

            if (recvPacket.is_req_filter_brand_list)
            {
               
                // A default-constructed brand entry is inserted at the front of the packet's own
                // list before display, so a list of [A, B] is shown as [new entry, A, B].
                recvPacket.ft_brand_list.Insert(0, new ClubPackets.P_Live_Brand());
                _scroll.SetDisp(recvPacket.ft_brand_list);
            }
        }

        public void OnClickHowToLiveEvents()
        {
            // ggp의 경우는 redeem ralverel$t로연결을 변경.
            if (!NumberFormatting.IsRalverelBrand(_brand_2))
            {
                // The link is read from localization, with a different key for the Ralverel brand.
                ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate("link_how_to_live_event"));
            }
            else
            {
                ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate("link_redeem_gallevan_t$")); 
            }
         
        }

        void Reset()
        {
            // Index into _panels: 1 for Ralverel, 2 for Amazon, 3 for Luxon, 0 otherwise. The
            // checks run in that order, so the first brand test that matches wins.
            int idx = 0;
            if (NumberFormatting.IsRalverelBrand(_brand_2))
            {
                //galleVan 전용 redeemPanel표기
                _currentRedeemPanel = _galleVanPanel;
                _currentRedeemPanel.Show();
                idx = 1;
            }
            else if (NumberFormatting.IsAmazonBrand(_brand_2))
            {
                _currentRedeemPanel = _amazonPanel;
                _currentRedeemPanel.Show();
                idx = 2;
            }
            else if (NumberFormatting.IsLuxonBrand(_brand_2))
            {
                _currentRedeemPanel = _luxonPanel;
                _currentRedeemPanel.Show();
                idx = 3;
            }
            else
            {
                _currentRedeemPanel = null;
            }

            // Only the entry at idx is activated and the rest are deactivated. For an Amazon brand
            // only _panels[2] stays on, and if _panels has no entry at idx, all of them are off.
            for (int i = 0; i < _panels.Length; i++)
            {
                _panels[i].SetActive(i == idx);
            }
        }

        public void OnSubscriptionStatusChanged(bool active)
        {

        }

        public string SelectedBrand => _brand_2;

        public string GetSelectedBrand()
        {
            return _brand_2;
        }

        public void OnDisable()
        {
            // Becoming disabled ends the live list stream, as SetActivePanel(false) also does.
            NetworkHub.Sender.EndLiveTourList();
        }
    }
}
