/*
 * Holds the state a club lobby screen reads: a lobby model, a game filter, create-game settings
 * and six per-game-type list states. The lobby start response loads both the lobby model and the
 * create-game model. Balance updates go to the lobby model, and text updates become its club
 * notice. The filter's button index picks the current list state.
 */
using System.Collections.Generic;
using UnityEngine;
using static ClubPackets;
using static PokerMessages;
using static ClubPackets3;

public class ClubViewModel2
{
    public ClubLobbyModel CurrentClubInfo;
    public ClubGameFilter Filter;
    public CreateGameModel CreateGameInfo;
    public HeightLimiter Empty;

    /// <summary>
    /// Filled once in the constructor and never resized, so valid indexes are 0 to 5.
    /// </summary>
    List<GameListState> _subDatas;
    public const int SubInfoCount = 6;

    public void ApplyLobbyViewStart(P_Club_Lobby_View_Start_RES lobbyStart)
    {
        CurrentClubInfo.LoadLobbyStartData(lobbyStart);
        CreateGameInfo.LoadLobbyStartData(lobbyStart);
    }

    public ClubViewModel2()
    {
        _subDatas = new List<GameListState>();
        for (int i = 0; i < SubInfoCount; i++)
        {
            _subDatas.Add(new GameListState());
        }

        CurrentClubInfo = new ClubLobbyModel();
        Filter = new ClubGameFilter();
        Empty = new HeightLimiter(0, 200);
        CreateGameInfo = new CreateGameModel();
        _subDatas.ForEach(x => x.ResetState());
    }

    public GameListState GetSubData(int index)
    {
        // An index outside 0 to 5 makes the list indexer throw ArgumentOutOfRangeException.
        return _subDatas[index];
    }

    public void SetClubBalance(ClubPackets.P_Club_Balance balance)
    {
        if (CurrentClubInfo == null)
        {
            return;
        }
        CurrentClubInfo.UpdateUserBalance(balance);

    }

    public GameListState GetSelectedSubData()
    {
        // The filter's button index doubles as the list index, so it must stay below SubInfoCount.
        return _subDatas[Filter._game_type_button_index];
    }

    public GameListState FindSubData(int index)
    {
        return _subDatas[index];
    }

    public void ApplyClubCode(string text)
    {
        // The field is public and may be set to null; the update is then silently dropped.
        if (CurrentClubInfo == null)
        {
            return;
        }
        CurrentClubInfo.SetClubNotice(text);
    }

    public void UpdateClubCode(string text)
    {
        if (CurrentClubInfo == null)
        {
            return;
        }
        CurrentClubInfo.SetClubNotice(text);
    }

    public void SetClubCode(string text)
    {
        if (CurrentClubInfo == null)
        {
            return;
        }
        CurrentClubInfo.SetClubNotice(text);
    }

    public void RefreshClubBalance(ClubPackets.P_Club_Balance balance)
    {
        if (CurrentClubInfo == null)
        {
            return;
        }
        CurrentClubInfo.UpdateUserBalance(balance);

    }

    public void SyncClubBalance(ClubPackets.P_Club_Balance balance)
    {
        if (CurrentClubInfo == null)
        {
            return;
        }
        // Unlike SetClubBalance and RefreshClubBalance, this sends the balance to
        // ApplyBalanceToUserInfo.
        CurrentClubInfo.ApplyBalanceToUserInfo(balance);

    }

    public void ChangeClubCode(string text)
    {
        if (CurrentClubInfo == null)
        {
            return;
        }
        CurrentClubInfo.SetClubNotice(text);
    }

    public void ResetAllSubData()
    {
        _subDatas.ForEach(x => x.ResetState());
    }

    public void ClearAllSubData()
    {
        _subDatas.ForEach(x => x.ResetState());
    }
}
