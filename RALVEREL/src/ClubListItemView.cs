/*
 * Binds one list cell to club data by handing it to a Lobby_Club_Game_List_clubinfo_Item component
 * on root. The list code checks AcceptsDataType, which admits only ClubLobbyModel, and then calls
 * UpdateViews2, which runs the base update before passing the model to SetDisp. The seven
 * ShowPrevClubItem methods share one body that forwards a club number and flag to PrevDisp.
 * Selecting the item does nothing.
 */
using System;
using Loxodon.Log;
using static ClubPackets3;
using static ClubPackets;
using RALVEREL;

/// <summary>
/// 클럽 정보 아이템 셀 클래스
/// </summary>
public class ClubListItemView : GameListHolderBase, IItemSelectable
{
    private ClubLobbyModel _clubInfoModel;
    /// <summary>
    /// All seven ShowPrevClubItem methods have this same body, and GetComponent runs again on every
    /// call instead of being cached.
    /// </summary>
    public void ShowPrevClubItemOne(int clubNo, bool isPrev = false)
    {
        root.GetComponent<Lobby_Club_Game_List_clubinfo_Item>().PrevDisp(clubNo, isPrev);
    }

    public ClubListItemView()
    {
    }
    public void ShowPrevClubItemTwo(int clubNo, bool isPrev = false)
    {
        root.GetComponent<Lobby_Club_Game_List_clubinfo_Item>().PrevDisp(clubNo, isPrev);
    }
    public void ShowPrevClubItemThree(int clubNo, bool isPrev = false)
    {
        root.GetComponent<Lobby_Club_Game_List_clubinfo_Item>().PrevDisp(clubNo, isPrev);
    }
    public override void UpdateViews2(TypeCacheBase data)
    {
        base.UpdateViews2(data);
        // The "as" cast yields null for any other type, so this relies on AcceptsDataType having
        // filtered the data first.
        root.GetComponent<Lobby_Club_Game_List_clubinfo_Item>().SetDisp(data as ClubLobbyModel);
    }

    public void  ShowPrevClubItemFour(int clubNo, bool isPrev = false)
    {
        root.GetComponent<Lobby_Club_Game_List_clubinfo_Item>().PrevDisp(clubNo, isPrev);
    }

    void IItemSelectable.OnItemSelected(TypeCacheBase data, IFilterView filterView)
    {
    }
    public void ShowPrevClubItemFive(int clubNo, bool isPrev = false)
    {
        root.GetComponent<Lobby_Club_Game_List_clubinfo_Item>().PrevDisp(clubNo, isPrev);
    }
    public override bool AcceptsDataType(Type dataType)
    {
        // This is an exact type comparison, so a subclass of ClubLobbyModel is rejected.
        return dataType == typeof(ClubLobbyModel);
    }
    public void ShowPrevClubItemSix(int clubNo, bool isPrev = false)
    {
        root.GetComponent<Lobby_Club_Game_List_clubinfo_Item>().PrevDisp(clubNo, isPrev);
    }

    public void ShowPrevClubItemSeven(int clubNo, bool isPrev = false)
    {
        root.GetComponent<Lobby_Club_Game_List_clubinfo_Item>().PrevDisp(clubNo, isPrev);
    }
}
