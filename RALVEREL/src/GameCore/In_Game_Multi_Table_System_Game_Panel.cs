/*
 * Passes multi-table tournament list packets (start responses and update infos) to a serialized
 * SatellitePanel, and turns that panel on or off as this component is enabled or disabled. Every
 * public method hands its packet to one of the panel's two draw methods, so callers can use any of
 * the names.
 */
using UnityEngine;

namespace RALVEREL
{
	public class In_Game_Multi_Table_System_Game_Panel : MonoBehaviour
	{
		/// <summary>
		/// This must be assigned in the inspector, because OnEnable and OnDisable use it without a
		/// null check.
		/// </summary>
		[SerializeField]
		private SatellitePanel _panel;
		public void ForwardStartRes(LiveTourPackets.P_MTT_Lists_Start_RES p_mtt_dashboard_res)
		{
			_panel.Draw_P_MTT_Lists_Start_RES(p_mtt_dashboard_res);
		}

		public void Draw_P_MTT_Lists_Update_INFO(LiveTourPackets.P_MTT_Lists_Update_INFO p_mtt_dashboard_res)
		{
			_panel.Draw_P_MTT_Lists_Update_INFO(p_mtt_dashboard_res);
		}

		public void Draw_P_MTT_Lists_Start_RES(LiveTourPackets.P_MTT_Lists_Start_RES p_mtt_dashboard_res)
		{
			_panel.Draw_P_MTT_Lists_Start_RES(p_mtt_dashboard_res);
		}
		
		void Start()
		{
		}
		
		/// <summary>
		/// The panel's active state follows this component, so disabling the host also hides the
		/// panel.
		/// </summary>
		private void OnEnable()
		{
			_panel.SetActivePanel(true);
		}
		
		public void ForwardUpdateInfo(LiveTourPackets.P_MTT_Lists_Update_INFO p_mtt_dashboard_res)
		{
			_panel.Draw_P_MTT_Lists_Update_INFO(p_mtt_dashboard_res);
		}
		
		private void OnDisable()
		{
			_panel.SetActivePanel(false);
		}
		
		public void RelayStartRes(LiveTourPackets.P_MTT_Lists_Start_RES p_mtt_dashboard_res)
		{
			_panel.Draw_P_MTT_Lists_Start_RES(p_mtt_dashboard_res);
		}

		public void RelayUpdateInfo(LiveTourPackets.P_MTT_Lists_Update_INFO p_mtt_dashboard_res)
		{
			_panel.Draw_P_MTT_Lists_Update_INFO(p_mtt_dashboard_res);
		}

		public void PushUpdateInfo(LiveTourPackets.P_MTT_Lists_Update_INFO p_mtt_dashboard_res)
		{
			_panel.Draw_P_MTT_Lists_Update_INFO(p_mtt_dashboard_res);
		}
    }
}
