/*
 * Pooled UI group that shows a rest-of-players prize line beside the items under ItemParent.
 * SetPool must be called before Release can hand the group back to a pool, and Release hides the
 * line and resets the stored prize.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Pool;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameHandHistoryItemBBJGroup : UIMonoBehaviour, IPoolable
    {
        [SerializeField] private Transform _itemParent;
        public Transform ItemParent  => _itemParent;
        [SerializeField] private GameObject _restOfPlayersObj;
        [SerializeField] private Text _restOfPlayersPrizeText;

        private long _restOfPlayersPrize = -1;

        private IObjectPool<IPoolable> _pool;

        public void Release()
        {
            _pool?.Release(this);
            _restOfPlayersPrize = 0;
            _restOfPlayersObj.SetActive(false);
        }

        public void SetPool(IObjectPool<IPoolable> pool)
        {
            _pool = pool;
        }

        public void SetResOfPlayersPrizeText(long prize, string prizeText)
        {
            _restOfPlayersObj.SetActive(true);
            // Only a prize at least as large as the stored one replaces the text: with 500 stored,
            // a prize of 300 still shows the line but keeps the old text.
            if (prize < _restOfPlayersPrize)
                return;
            _restOfPlayersPrize = prize;
            _restOfPlayersPrizeText.text = prizeText;
        }
    }
}
