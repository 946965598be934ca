/*
 * Drives the home screen's snap-scrolling club carousel. It has one panel per club from
 * ClubLobbyManager, followed by a trailing create-club button panel. RefreshAllItems adds or
 * removes club panels to match the club count and rebinds each panel to its club number. Scroll,
 * page and navigation-bar events funnel into CallNotifySelect or UpdateSelect. Both compare the
 * current panel's club with _selectedClubNo and only on a change store it and send StartMainLobby.
 */
using DanielLochner.Assets.SimpleScrollSnap;
using UnityEngine;

namespace RALVEREL
{
    public class Home_Club_Scroll : UIMonoBehaviour
    {
        [SerializeField]
        private GameObject _obj;
        [SerializeField]
        private GameObject _create_club_obj;
        [SerializeField]
        private SimpleScrollSnap _scroll;
        [SerializeField]
        private GGNavigationBar _brand_navi;

        /// <summary>
        /// Club number of the last announced selection; starting at 0 means the first panel's club
        /// is announced unless its number is also 0.
        /// </summary>
        private int _selectedClubNo = 0;        
        
        public void RefreshVisibleItems()
        {
            // Covers every panel including the last; panels past the child count or without lobby
            // data at that index are skipped by the checks below.
            for (int i = 0; i < _scroll.NumberOfPanels; ++i)
            {
                if (i < _scroll.Content.childCount)
                {
                    Transform child = _scroll.Content.GetChild(i);
                    if (UnityExtensions.IsValid(child))
                    {
                        var clubLobbyData = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataByIndex(i);
                        var clubItem = child.gameObject.GetComponent<Home_Club_Scroll_Item>();
                        if (clubLobbyData != null && (clubItem != null))
                        {
                            clubItem.SetItemData(clubLobbyData.club_no);                        
                        }
                    }
                }
            }
            CallNotifySelect();
        }

        public void UpdateAllItems()
        {
            // Stops one short of the panel count so the last panel, the create-club button that
            // RefreshAllItems puts at the back, is not rebound.
            for (int i = 0; i < _scroll.NumberOfPanels - 1; ++i)// 등록 구단 버튼 구단이 아닌것만
            {
                if (i < _scroll.Content.childCount)
                {
                    Transform child = _scroll.Content.GetChild(i);               
                    if (UnityExtensions.IsValid(child))
                    {
                        var clubLobbyData = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataByIndex(i);
                        var clubItem = child.gameObject.GetComponent<Home_Club_Scroll_Item>();
                        if (clubLobbyData != null && (clubItem != null))
                        {
                            clubItem.SetItemData(clubLobbyData.club_no);                        
                        }
                    }
                }
            }
            CallNotifySelect();
        }

        private void Awake()
        {
            // Hidden on load until something activates it.
            this.SetActive(false);
        }

        private void CallNotifySelect()
        {
            var clubItemData = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataByIndex(_scroll.CurrentPanel);
            // The change guard keeps repeated calls after refreshes, scroll ends or page jumps
            // from sending duplicate lobby requests.
            if (clubItemData == null || _selectedClubNo == clubItemData.club_no)
            {
                return;
            }
            
            _selectedClubNo = clubItemData.club_no;
            PrefsStore.SetInt("Opt_Lobby_Club_No", _selectedClubNo);           
            
            NetworkHub.Sender.StartMainLobby(clubItemData.club_no, clubItemData.union_no, false);
        }
        
        public void OnScrollEnd()
        {
            _brand_navi.SetPosition(_scroll.CurrentPanel);
             CallNotifySelect();
        }
        
        /// <summary>
        /// Same change guard as CallNotifySelect, but passes true as the last StartMainLobby
        /// argument; the instant jump and navigation-bar paths use this one.
        /// </summary>
        private void UpdateSelect()
        {
            var clubItemData = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataByIndex(_scroll.CurrentPanel);
            if (clubItemData == null || _selectedClubNo == clubItemData.club_no)
            {
                return;
            }
            
            _selectedClubNo = clubItemData.club_no;
            PrefsStore.SetInt("", _selectedClubNo);           
            
            NetworkHub.Sender.StartMainLobby(clubItemData.club_no, clubItemData.union_no, true);
        }
        
        public void ScrollToPage(int targetPageIndex)
        {
            _scroll.GoToPanel(targetPageIndex, true);
            CallNotifySelect();
        }
        
        public void ScrollToPageInstant(int targetPageIndex)
        {
            // Differs from ScrollToPage by passing false to GoToPanel and selecting through
            // UpdateSelect.
            _scroll.GoToPanel(targetPageIndex, false);
            UpdateSelect();
        }

        //구단리스트갯수에 따라 초기화해야됨
        public void RefreshAllItems()
        {
            // Club panel count, assuming the last panel is the create button; with no panels it is
            // -1, so every club index gets a new panel below.
            int numberLimit = _scroll.NumberOfPanels - 1;
            // Captured before any panel is added, so the create button is appended only when the
            // scroll started empty.
            bool bcreateExistClub = (0 >= _scroll.NumberOfPanels);

            // Trims surplus club panels by removing repeatedly at the first index past the club
            // count; e.g. 5 panels (4 clubs plus button) and 2 clubs gives removeCount 2, removing
            // index 2 twice and leaving clubs 0 and 1 plus the button.
            for (int i = 0, removeCount = numberLimit - Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataCount(); i < removeCount; i++)
            {
                _scroll.Remove(Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataCount());
            }

            for (int i = 0; i < Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataCount(); i++)
            {
                // Panels are added only for indexes the existing club panels don't cover; e.g. 3
                // panels and 4 clubs adds at indexes 2 and 3, ahead of the button.
                if (numberLimit <= i)
                {
                    _scroll.Add(_obj, i);
                }
                if (i < _scroll.Content.childCount)
                {
                    Transform child = _scroll.Content.GetChild(i);               
                    if (UnityExtensions.IsValid(child))
                    {
                        var clubLobbyData = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataByIndex(i);
                        var clubItem = child.gameObject.GetComponent<Home_Club_Scroll_Item>();
                        if (clubLobbyData != null && (clubItem != null))
                        {
                            clubItem.SetItemData(clubLobbyData.club_no);
                        }
                    }
                }
            }

            if (bcreateExistClub)//예전에 없다가 생겼을때만
            {
                _scroll.AddToBack(_create_club_obj);//등록버튼은 가장뒤로
            }
            // The navigation bar is rebuilt from the final panel count, so it includes the button
            // panel.
            _brand_navi.InitDataForClubHome(_scroll.NumberOfPanels, _scroll.CurrentPanel);
        }

        public void OnNaviPageChanged()
        {
            // Position comes from GetCurrentPanelIndex here, while OnScrollEnd uses CurrentPanel.
            _brand_navi.SetPosition(_scroll.GetCurrentPanelIndex());
            UpdateSelect();
        }
    }
}
