/*
 * A scroll list item view for one ticket in the inbox, built on LoxodonOSAScrollItemFixedView with
 * TicketListItem data. Its body only holds serialized references: a detail button, a resize text,
 * an expiry countdown, a ticket count text, and a multi-day object with its text.
 */
using AlraNo.Script.Scene.Lobby.View.Popup;
using Com.TheFallenGames.OSA.Core;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Messaging;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL {
    public class InBoxTicketItemView : LoxodonOSAScrollItemFixedView<TicketListItem> {
        #region UnityParamater
        [SerializeField]
        private Button _detailButton;
        [SerializeField]
        private Text _textResize;
        [SerializeField]
        private UICountDownDateTime _expireDate;
        [SerializeField]
        private Text _ticketCountText;
        [SerializeField]
        private GameObjectWrapper _multiDayGo;
        [SerializeField]
        private Text _multiDayText;
        #endregion
    }
}
