/*
 * Reuses the lobby game item view unchanged under a slot item type.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SlotCasinoLobbySlotItemView : SlotCasinoLobbyGameItemView
    {

    }
}
