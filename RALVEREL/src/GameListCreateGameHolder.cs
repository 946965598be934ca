/*
 * OSA views holder for the create-game entry of the club game list. It accepts only
 * CreateGameModel and passes every call to the Lobby_Club_Game_List_CreateGame_Item component on
 * root. The many Show wrappers map onto just three item methods: UpdateGameSlot, PrevDisp and
 * ShowGameItemByIndex. Selection through IItemSelectable does nothing, and _parent is public but
 * is not read in this class.
 */
using System;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

public class GameListCreateGameHolder : GameListHolderBase, IItemSelectable
{
    public RALVEREL.Lobby_Club_Game_List_Scroll _parent;

    /// <summary>
    /// Only an exact type match is accepted; subclasses of CreateGameModel are rejected.
    /// </summary>
    public override bool AcceptsDataType(Type type)
    {
        return type == typeof(CreateGameModel);
    }

    public void ShowCreateGameItem(int pageCount, bool IsScrollTo = false)
    {
        (root.GetComponent<Lobby_Club_Game_List_CreateGame_Item>()).UpdateGameSlot(pageCount, IsScrollTo);
    }

    public void ShowPreviousGameItem(int pageCount, bool IsScrollTo = false)
    {
        (root.GetComponent<Lobby_Club_Game_List_CreateGame_Item>()).PrevDisp(pageCount, IsScrollTo);
    }

    public void ShowPreviousGameItemAlt(int pageCount, bool IsScrollTo = false)
    {
        (root.GetComponent<Lobby_Club_Game_List_CreateGame_Item>()).PrevDisp(pageCount, IsScrollTo);
    }

    /// <summary>
    /// The base runs first. A model of another type reaches the item's UpdateViews as null, because
    /// the cast uses "as".
    /// </summary>
    public override void UpdateViews2(TypeCacheBase model)
    {
        base.UpdateViews2(model);

        (root.GetComponent<Lobby_Club_Game_List_CreateGame_Item>()).UpdateViews(model as CreateGameModel);
    }

    public void ShowGameItemByIndex(int pageCount, bool IsScrollTo = false)
    {
        (root.GetComponent<Lobby_Club_Game_List_CreateGame_Item>()).ShowGameItemByIndex(pageCount, IsScrollTo);
    }

    public void ShowPreviousGameItemByIndex(int pageCount, bool IsScrollTo = false)
    {
        (root.GetComponent<Lobby_Club_Game_List_CreateGame_Item>()).PrevDisp(pageCount, IsScrollTo);
    }

    public void ShowCreateGameItemAlt(int pageCount, bool IsScrollTo = false)
    {
        (root.GetComponent<Lobby_Club_Game_List_CreateGame_Item>()).UpdateGameSlot(pageCount, IsScrollTo);
    }

    public void ShowPreviousGameItemOther(int pageCount, bool IsScrollTo = false)
    {
        (root.GetComponent<Lobby_Club_Game_List_CreateGame_Item>()).PrevDisp(pageCount, IsScrollTo);
    }

    public void ShowPreviousGameItemLast(int pageCount, bool IsScrollTo = false)
    {
        (root.GetComponent<Lobby_Club_Game_List_CreateGame_Item>()).PrevDisp(pageCount, IsScrollTo);
    }

    /// <summary>
    /// Selecting this entry does nothing.
    /// </summary>
    void IItemSelectable.OnItemSelected(TypeCacheBase model, IFilterView view)
    {
    }

    public void ShowPreviousGameItemFinal(int pageCount, bool IsScrollTo = false)
    {
        (root.GetComponent<Lobby_Club_Game_List_CreateGame_Item>()).PrevDisp(pageCount, IsScrollTo);
    }
}
