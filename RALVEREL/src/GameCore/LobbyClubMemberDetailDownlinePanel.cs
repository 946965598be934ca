/*
 * Abstract base for a panel that loads a search-filtered list into a scroll view one page at a
 * time. Start hooks the scroll's last-index change to ChangeLastIndex and the search field's value
 * change to OnValueChangeInputField. Show and each accepted search edit both go through
 * RefreshList, which empties the scroll data, resets _sendDataIdx and calls LoadItems(0).
 * Subclasses supply LoadItems and ResDataInfo, and Init stores the club and agent values they use.
 */
using tortenia;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 로비 클럽 멤버 상세 동일트리 패널
    /// </summary>
    public abstract class LobbyClubMemberDetailDownlinePanel : MonoBehaviour
    {
        [SerializeField]
        protected LobbyClubMemberDetailDownlineScroll _scroll;

        /// <summary>
        /// Next index to load when the scroll nears the end; this class only reads it, so
        /// subclasses must advance it as data arrives.
        /// </summary>
        protected int _recvDataIdx;

        [SerializeField]
        InputField _searchInput;

        protected int           _clubNo;
        protected long          _agentNo;
        protected string        _agentName;
        protected string        _alias;

        protected string        _searchText = string.Empty;

        protected abstract void LoadItems(int index);

        /// <summary>
        /// 채널 데이터 정보 수신
        /// </summary>
        /// <param name="recv_encoder_data"></param>
        public abstract void ResDataInfo(pk_encoder recv_encoder_data);

        /// <summary>
        /// 데이터 요청을 하기전에 세팅 한번더 하기
        /// </summary>
        protected int           _sendDataIdx = -1;

        #region ○ InputField Event

        void OnValueChangeInputField(string _textString)
        {
            // Strips zero-width spaces at both ends, so a field holding only them counts as empty.
            _textString = _textString.Trim('\u200B');   // ghost character '\u200B' - ZERO WIDTH SPACE

            int trim_len = _textString.Length;
            // One- or two-character searches are ignored and keep the old filter and list; empty
            // text clears the filter. Example: "ab" returns here, "abc" reloads the list.
            if (0 < trim_len && trim_len < 3) return;

            _searchText = _textString;

            RefreshList();
        }

        #endregion

        protected virtual void RefreshList()
        {
            if (_scroll.Data == null) return;

            // Items are removed only once the scroll is initialized; before that, the data is left
            // as it is.
            if (_scroll.IsInitialized)
            {
                _scroll.Data.RemoveItems(0, _scroll.Data.Count);
                _scroll.Refresh();
            }

            // Resets the send marker before the first page is requested again from index 0.
            _sendDataIdx = -1;
            LoadItems(0);
        }

        #region ○ Unity Event

        protected virtual void Start()
        {
            _scroll.onChangeLastIndex += ChangeLastIndex;

            _searchInput.onValueChanged.AddListener(OnValueChangeInputField);
        }

        #endregion

        #region ○ Public Function

        public virtual void Show()
        {
            // Clearing the field can itself fire onValueChanged with empty text and trigger a
            // refresh before the explicit one below.
            _searchInput.text = string.Empty;
            RefreshList();
        }

        #endregion

        #region ░ Request / Response

        void ChangeLastIndex(int endIdx)
        {
            // Loads the next page once the last visible index reaches it. Example: _recvDataIdx 20
            // and endIdx 20 call LoadItems(20); endIdx 19 does nothing.
            if (_recvDataIdx <= endIdx)
                LoadItems(_recvDataIdx);
        }

        #endregion

        public void Init(int clubno, long agent_no, string nickname, string id, string alias)
        {
            _clubNo = clubno;
            _agentNo = agent_no;
            _agentName = nickname;
            _alias = alias;
        }
    }
}
