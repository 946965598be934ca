/*
 * Shows the winners of one real-time result as a column of pooled item views. Prefab instances are
 * created only when more are needed, and extra ones are hidden. The keys saved in SetDisp are used
 * later by the hand-history button to open the table detail popup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameRealTimeResultGroup : MonoBehaviour
    {
        [SerializeField] GameObject _itemPrefab;
        [SerializeField] Button _showHandHistoryButton;

        long _gcKey;
        long _stageNo;
        int _gsNo;
        int _tableNo;

        void Start()
        {
            _showHandHistoryButton.onClick.AddListener(OnClickHandHistory);
        }

        void OnClickHandHistory()
        {
            Singleton2<PopupManager3>.Instance.OpenTableDetail(_gcKey, LobbyTab2.ingame, _stageNo, false);
        }

        /// <summary>
        /// SetDisp asks for indices in order from zero, so each miss appends exactly the item for
        /// that index and the pool grows by one.
        /// </summary>
        InGameRealTimeResultItem GetItem(int index)
        {
            if (_items.Count > index)
                return _items[index];

            var item = Instantiate(_itemPrefab, transform).GetComponent<InGameRealTimeResultItem>();
            _items.Add(item); 
            return item;
        }

        public void SetDisp(InGameRealTimeResultScroll.RealTimeResultData _data)
        {
            if (_data == null || _data.Data is null) return;

            _gcKey = _data.GcKey;
            _stageNo = _data.Data.stage_no;
            _gsNo = _data.GsNo;
            _tableNo = _data.TableNo;

            // Example: with 5 pooled items and 3 winners, items 3 and 4 are hidden, and items 0 to
            // 2 are reused and reactivated below.
            if (_items.Count > _data.Data.winners.Count)
            {
                for (int i = _data.Data.winners.Count; i < _items.Count; i++)
                {
                    _items[i].gameObject.SetActive(false);
                }
            }

            for (int i = 0; i < _data.Data.winners.Count; i++)
            {
                var item = GetItem(i);
                if (!item.gameObject.activeSelf)
                {
                    item.gameObject.SetActive(true);
                }
                item.SetDisp(_data.ClubNo, _data.SiNo, _data.IsTour, _data.Data.winners[i]);
            }
        }

        private List<InGameRealTimeResultItem> _items = new List<InGameRealTimeResultItem>();
    }
}
