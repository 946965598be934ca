/*
 * Runs the lobby's horizontal snap scroll of seven panels and keeps _currentPage in step with it.
 * Start appends the panels and gives each its index, then restores the saved page clamped to 0..6.
 * It switches to satellite_stage1 when a pending "satellite" or "tour_result" link entry exists,
 * and then sets the starting panel and the bottom bar. After a swipe, OnSelectedPanel deactivates
 * the old panel, activates the new one and saves some pages. The lookup methods map a tab to a
 * child of the scroll content by index, each with its own allowed range.
 */
using DanielLochner.Assets.SimpleScrollSnap;
using Loxodon.Framework.Observables;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace RALVEREL
{
	public class LobbyUISlideController : UIMonoBehaviour
	{
		private const string MainPanelIdxKey = "MainPanel_idx";
		[SerializeField] private SimpleScrollSnap _scroll;
		[SerializeField] private LobbyUIBottomController _bottomUIController;
		[SerializeField] private GameObject[] _objs;

		public bool is_club() {
			return _currentPage == LobbyTab.club;
		}
		
		#region CurrentPage
		/// <summary>
		/// Holds Max until Start runs; Unity calls OnEnable before Start, so the first OnEnable
		/// sees Max.
		/// </summary>
		private LobbyTab _currentPage = LobbyTab.Max;
		#endregion
		
		#region Utility
		private void DisableLobbyObject(LobbyTab me, bool enable = false)
		{
			// In a standalone build outside the main process, panels are never switched on or off.
			if (AppEnvironment.IsStandaloneBuild() && !AppEnvironment.IsMainProcess())
				return;

			GameObject obj = GetPanel(me);

			obj?.GetComponent<IPanelController>()?.SetActivePanel(enable);
		}

		private void Start()
		{
			// Needs at least seven entries in _objs; each panel is initialised with its index
			// right after being appended.
			for (int i = 0; i < 7; i++)
			{
				_scroll.AddToBack(_objs[i]);
				_scroll.Panels[i].GetComponent<IPanelController>().InitPanel(i);
			}

			// Clamping example: a saved 9 gives 6, and a saved -1 gives 0.
			_currentPage = (LobbyTab) Mathf.Clamp(IntSetting.ReadOptionInt(MainPanelIdxKey, 0), 0, 6);

			ICouponItem domainAction;
			// Both link types open satellite_stage1, save it as the page to restore and call
			// Consume on the entry; the "satellite" check wins when both exist.
			if (Singleton2<OptionsManager>.Instance.DLink.TryGetDataByType("satellite", out domainAction))
			{
				_currentPage = LobbyTab.satellite_stage1;
				PrefsStore.SetInt(MainPanelIdxKey, (int) _currentPage);
				domainAction.Consume();
			}
			else if (Singleton2<OptionsManager>.Instance.DLink.TryGetDataByType("tour_result", out domainAction))
			{
				_currentPage = LobbyTab.satellite_stage1;
				PrefsStore.SetInt(MainPanelIdxKey, (int) _currentPage);
				domainAction.Consume();
			}
			
			_scroll.startingPanel = (int) _currentPage;
			DisableLobbyObject(_currentPage, true);
			_bottomUIController.SetEnableBtn((int) _currentPage);
		}

		/// <summary>
		/// <br/> 하단 UI - 로비 좌우 스크롤 Lock
		/// </summary>
		public void InBoxSystemInfoLockLobby(bool v)
		{
			ScrollRect scroll = _scroll.GetComponent<ScrollRect>();
			scroll.enabled = v;
			_bottomUIController.BottomButtomClickLock(v);
		}

		/// <summary>
		/// 로비 좌우 슬라이드 방식의 중앙 컨텐츠를 강제로 변경
		/// </summary>
		public void SetPage(LobbyTab page, bool smooth = false)
		{
			_scroll.GoToPanel((int) page, smooth);
		}

		/// <summary>
		/// 로비 좌우 슬라이드 방식의 중앙 컨텐츠중 하나를 가져옴
		/// </summary>
		public GameObject GetPanel(LobbyTab me) {
			// The valid range is 0..6, matching the seven panels.
			if (0 > (int)me || (int)me >= 7) {
				return null;
			}

			Transform child = _scroll.Content.GetChild((int)me);
			if (false == UnityExtensions.IsValid(child)) {
				return null;
			}

			return child.gameObject;
		}

		public void LobbyCareerPanelSetting()
		{
		}

		public void OnScrollEnd()
		{
			_bottomUIController.LobbyUISlideScrollSync(_scroll.CurrentPanel);
		}
		#endregion

		#region MonoBehaviourCallbacks
		private void OnEnable()
		{
			NetworkHub.Sender.StartMainLobby(0, 0, true);
			DisableLobbyObject(_currentPage, true);
		}

		private void Awake()
		{
			if (AppEnvironment.IsMainProcess())
			{
				RectTransform viewport = this.GetComponent<RectTransform>();
				viewport.anchoredPosition = Vector2.zero;
				viewport.anchorMax = new Vector2(0.5f, 1.0f);
				viewport.anchorMin = new Vector2(0.5f, 0.0f);
				// In the main process the viewport is centred horizontally, stretched to full
				// height and given a width of 1080.
				viewport.sizeDelta = new Vector2(1080.0f, 0.0f);
			}
		}
		#endregion

		public GameObject GetCurPanel()
		{
			return GetPanel(_currentPage);
		}

		public bool IsNonStandardPage()
		{
			return (LobbyTab.Max == _currentPage || LobbyTab.satellite_stage1 == _currentPage || LobbyTab.satellite_stage2 == _currentPage);
		}

		public void JumpToPage(LobbyTab page, bool smooth = false)
		{
			_scroll.GoToPanel((int)page, smooth);
		}

		public void SetScrollLocked(bool b) {
			ScrollRect scroll = _scroll.GetComponent<ScrollRect>();
			scroll.enabled = b;
			_bottomUIController.BottomButtomClickLock(b);
		}

		private void OnDisable()
		{
			// Only non-standalone builds deactivate the current panel here, while the lobby end
			// request is sent in every case.
			if (!AppEnvironment.IsStandaloneBuild())
				DisableLobbyObject(_currentPage, false);
			
			NetworkHub.Sender.EndClubMainLobby();
		}

		#region Satellite
		public bool is_satellite()
		{
			// Counts finalStage as satellite, while IsNonStandardPage counts Max instead.
			return LobbyTab.satellite_stage1 == _currentPage 
				|| LobbyTab.satellite_stage2 == _currentPage 
				|| LobbyTab.finalStage == _currentPage;
		}
		#endregion

		#region Club
		/// <summary>
		/// 좌우 슬라이드 방식의 Club 목록 전체 리프레시
		/// </summary>
		public void UpdateClubList() {
			GameObject panel = GetPanel(LobbyTab.club);
			Home_Club_Panel home_club_panel;
			if (UnityExtensions.IsValid(panel) && panel.TryGetComponent(out home_club_panel))
			{
				home_club_panel.UpdateData();
			}
		}
		
		/// <summary>
		/// 좌우 슬라이드 방식의 Club 목록 내부 Refresh 호출
		/// </summary>
		public void RefreshClubList(bool flag) {
			GameObject panel = GetPanel(LobbyTab.club);
			Home_Club_Panel home_club_panel;
			if (UnityExtensions.IsValid(panel) && panel.TryGetComponent(out home_club_panel))
			{
				home_club_panel.Refresh(flag);
			}
		}
		#endregion
		
		public void OnSceneReady() {}

		public GameObject GetHeadPanel(LobbyTab me)
		{
			// Only indices 0..2 are accepted here.
			if (0 > (int)me || (int)me >= 3)
				return null;

			Transform child = _scroll.Content.GetChild((int)me);
			if (false == UnityExtensions.IsValid(child))
				return null;

			return child.gameObject;
		}
		
		public void NavigateToPage(LobbyTab page, bool smooth = false)
		{
			_scroll.GoToPanel((int)page, smooth);
		}

		public void OnReconnect()
		{
			GameObject panel = GetPanel(_currentPage);
			panel?.GetComponent<IPanelController>()?.OnReconnect();
		}

		public void ReconnectCurrentPanel()
		{
			GameObject panel = GetPanel(_currentPage);
			panel?.GetComponent<IPanelController>()?.OnReconnect();
		}

		public void Renewal(bool initialize = true) {
			GameObject panel = GetPanel(_currentPage);
			panel?.GetComponent<IPanelController>()?.Renewal(initialize);
		}

		public GameObject GetContentPanel(LobbyTab me)
		{
			// Only index 0 is accepted.
			if (0 > (int)me || (int)me >= 1)
				return null;

			Transform child = _scroll.Content.GetChild((int)me);
			if (false == UnityExtensions.IsValid(child))
				return null;

			return child.gameObject;
		}

		public void OnSelectedPanel()
		{
			// The scroll's panel index is cast straight to LobbyTab; if it equals the current
			// page, nothing changes.
			LobbyTab next = (LobbyTab)_scroll.CurrentPanel;
			if (_currentPage == next)
				return;

			DisableLobbyObject(_currentPage, false);
			DisableLobbyObject(next, true);
			_currentPage = next;

			// Only indices 0 and 2 to 5 are saved, so landing on 1 or 6 leaves the previously
			// saved page to be restored by the next Start.
			if( (int)_currentPage == 0 
				|| ((int)_currentPage >= 2 && (int)_currentPage <= 5)
			){
				PrefsStore.SetInt(MainPanelIdxKey, (int)next);
			}
		}

		public GameObject FindPanelObject(LobbyTab me)
		{
			// Accepts 1..6, so GetCurrentPanelObject returns null while the current page is index
			// 0, unlike GetCurPanel.
			if (1 > (int)me || (int)me >= 7)
				return null;

			Transform child = _scroll.Content.GetChild((int)me);
			if (false == UnityExtensions.IsValid(child))
				return null;

			return child.gameObject;
		}

		public GameObject GetCurrentPanelObject()
		{
			return FindPanelObject(_currentPage);
		}
	}
}
