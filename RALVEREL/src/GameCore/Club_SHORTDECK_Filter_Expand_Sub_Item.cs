/*
 * Toggles one small-blind value in the club lobby's sit-and-go filter list. A setup method
 * (SetDisp, ApplyRangeLabels or ApplyRangeLabelsAndState) stores the blind and club number, labels
 * the two buttons, and picks which button to show by looking the pair up in ClubLobbyManager. The
 * click handlers then add or remove that same pair, swap the visible button, and ask the scene's
 * Club_SHORTDECK_Filter_Expand to resend the game list. A setup method must run before any click,
 * or the handlers act on blind 0 and club 0.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
public class Club_SHORTDECK_Filter_Expand_Sub_Item : MonoBehaviour
{
    /// <summary>
    /// Only one of these two objects is active at a time: the off button means the blind is not in
    /// the filter list, and the on button means it is.
    /// </summary>
    [SerializeField]
    private GameObject _nlh_range_off_button;
    [SerializeField]
    private GameObject _nlh_range_on_button;

    /// <summary>
    /// Together with _filter_data_sb, this forms the key passed to every add, remove and lookup
    /// call on the filter list.
    /// </summary>
    private int _club_no;
    private int _filter_data_sb;

    /// <summary>
    /// FindObjectOfType returns the first active Club_SHORTDECK_Filter_Expand; if none is loaded,
    /// it returns null and the call throws NullReferenceException.
    /// </summary>
    public void GameListUpdate_NLH()
    {
        Object.FindObjectOfType<Club_SHORTDECK_Filter_Expand>().SendFilterGameListUpdate();
    }

    // Use this for initialization
    void Start()
    {

    }

    public void UpdateFilterButtonViewer(bool view)
    {
        _nlh_range_off_button.SetActive(!view);
        _nlh_range_on_button.SetActive(view);
    }

    /// <summary>
    /// The blind is added to the list before the refresh, so the expand panel reads the new
    /// selection.
    /// </summary>
    public void OnClickRangeOffButtonClick()
    {
        Singleton2<ClubLobbyManager>.Instance.SnGFilterSelectListAdd(_filter_data_sb, _club_no);
        UpdateFilterButtonViewer(true);
        GameListUpdate_NLH();
    }

    /// <summary>
    /// Mirrors the off-button handler: it removes the pair, shows the off button, then refreshes.
    /// </summary>
    public void OnClickRangeOnButtonClick()
    {
        Singleton2<ClubLobbyManager>.Instance.SnGFilterSelectListRemove(_filter_data_sb, _club_no);
        UpdateFilterButtonViewer(false);
        GameListUpdate_NLH();
    }

    /// <summary>
    /// Makes the same refresh call as GameListUpdate_NLH and leaves the filter list unchanged.
    /// </summary>
    public void RequestFilterReset()
    {
        Object.FindObjectOfType<Club_SHORTDECK_Filter_Expand>().SendFilterGameListUpdate();
    }

    /// <summary>
    /// Both labels get the same text, and the lookup decides the button state: a result of -1 shows
    /// the off button, and any other result shows the on button.
    /// </summary>
    public void SetDisp(ClubPackets.P_Ring_Blind data, int club_no)
    {
        _filter_data_sb = data.sb;
        _club_no = club_no;

        _nlh_range_off_button.transform.Find("Text").GetComponent<Text>().text = string.Format("{0}({1})", NumberFormatting.FormatChipsForMode(false, club_no, data.sb), NumberFormatting.FormatChipsForMode(false, club_no, data.sb));
        _nlh_range_on_button.transform.Find("Text").GetComponent<Text>().text = string.Format("{0}({1})", NumberFormatting.FormatChipsForMode(false, club_no, data.sb), NumberFormatting.FormatChipsForMode(false, club_no, data.sb));

        // 필터등록되어있는 정보가 아니라면 (active=false)
        if(Singleton2<ClubLobbyManager>.Instance.SnGFilterSelectListHistory(_filter_data_sb, _club_no) == -1)
        {
            UpdateFilterButtonViewer(false);
        }
        else
        {
            UpdateFilterButtonViewer(true);
        }
    }

    /// <summary>
    /// Another entry point for the same list refresh.
    /// </summary>
    public void NotifyFilterListUpdate()
    {
        Object.FindObjectOfType<Club_SHORTDECK_Filter_Expand>().SendFilterGameListUpdate();
    }

    public void ApplyRangeLabels(ClubPackets.P_Ring_Blind data, int club_no)
    {
        _filter_data_sb = data.sb;
        _club_no = club_no;

        _nlh_range_off_button.transform.Find("Off_Text").GetComponent<Text>().text = string.Format("popup_instantiate_layer_Top_Message_Box", NumberFormatting.FormatChipsForMode(true, club_no, data.sb), NumberFormatting.FormatChipsForMode(true, club_no, data.sb));
        _nlh_range_on_button.transform.Find("-").GetComponent<Text>().text = string.Format("Lobby/popup_instantiate_fullscreen_Game_Setting_W", NumberFormatting.FormatChipsForMode(false, club_no, data.sb), NumberFormatting.FormatChipsForMode(true, club_no, data.sb));

        // 필터등록되어있는 정보가 아니라면 (active=false)
        if (Singleton2<ClubLobbyManager>.Instance.SnGFilterSelectListHistory(_filter_data_sb, _club_no) == -1)
        {
            UpdateFilterButtonViewer(false);
        }
        else
        {
            ApplyRangeButtonState(false);
        }
    }

    /// <summary>
    /// Has the same effect as clicking the on button.
    /// </summary>
    public void RemoveRangeFilter()
    {
        Singleton2<ClubLobbyManager>.Instance.SnGFilterSelectListRemove(_filter_data_sb, _club_no);
        UpdateFilterButtonViewer(false);
        GameListUpdate_NLH();
    }

    /// <summary>
    /// Sets the same visibility as UpdateFilterButtonViewer.
    /// </summary>
    public void SetRangeButtonsActive(bool view)
    {
        _nlh_range_off_button.SetActive(!view);
        _nlh_range_on_button.SetActive(view);
    }


    public void ApplyRangeButtonState(bool view)
    {
        _nlh_range_off_button.SetActive(!view);
        _nlh_range_on_button.SetActive(view);
    }

    public void ApplyRangeLabelsAndState(ClubPackets.P_Ring_Blind data, int club_no)
    {
        _filter_data_sb = data.sb;
        _club_no = club_no;

        _nlh_range_off_button.transform.Find("play_tour").GetComponent<Text>().text = string.Format("Load", NumberFormatting.FormatChipsForMode(false, club_no, data.sb), NumberFormatting.FormatChipsForMode(false, club_no, data.sb));
        _nlh_range_on_button.transform.Find("Tournament/popup_instantiate_layer_SNG_HostSetting").GetComponent<Text>().text = string.Format("", NumberFormatting.FormatChipsForMode(true, club_no, data.sb), NumberFormatting.FormatChipsForMode(false, club_no, data.sb));
        // 필터등록되어있는 정보가 아니라면 (active=false)
        if (Singleton2<ClubLobbyManager>.Instance.SnGFilterSelectListHistory(_filter_data_sb, _club_no) == -1)
        {
            SetRangeButtonsActive(false);
        }
        else 
        {
            UpdateFilterButtonViewer(true);
        }
    }
}
}
