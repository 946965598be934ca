// Stand-in for OSA, Optimized ScrollView Adapter (Com.TheFallenGames.OSA.DataHelpers.SimpleDataHelper): a model list that tells its adapter about each change.
using System.Collections;
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;

namespace Com.TheFallenGames.OSA.DataHelpers
{
    public class SimpleDataHelper<T> : IEnumerable<T>
    {
        readonly IOSA _Adapter;
        readonly bool _KeepVelocityOnCountChange;
        readonly List<T> _DataList = new List<T>();

        public SimpleDataHelper(IOSA iAdapter, bool keepVelocityOnCountChange = true)
        {
            _Adapter = iAdapter;
            _KeepVelocityOnCountChange = keepVelocityOnCountChange;
        }

        public int Count => _DataList.Count;

        public List<T> List => _DataList;

        public T this[int index]
        {
            get { return _DataList[index]; }
        }

        public void InsertItems(int index, IList<T> models, bool freezeEndEdge = false)
        {
            _DataList.InsertRange(index, models);
            if (_Adapter.InsertAtIndexSupported)
                _Adapter.InsertItems(index, models.Count, freezeEndEdge, _KeepVelocityOnCountChange);
            else
                _Adapter.ResetItems(_DataList.Count, freezeEndEdge, _KeepVelocityOnCountChange);
        }

        public void InsertItemsAtEnd(IList<T> models, bool freezeEndEdge = false) => InsertItems(_DataList.Count, models, freezeEndEdge);

        public void InsertOneAtEnd(T model, bool freezeEndEdge = false) => InsertItems(_DataList.Count, new[] { model }, freezeEndEdge);

        public void RemoveItems(int index, int count, bool freezeEndEdge = false)
        {
            _DataList.RemoveRange(index, count);
            if (_Adapter.RemoveFromIndexSupported)
                _Adapter.RemoveItems(index, count, freezeEndEdge, _KeepVelocityOnCountChange);
            else
                _Adapter.ResetItems(_DataList.Count, freezeEndEdge, _KeepVelocityOnCountChange);
        }

        public void RemoveItemsFromEnd(int count, bool freezeEndEdge = false) => RemoveItems(_DataList.Count - count, count, freezeEndEdge);

        public void RemoveOne(int index, bool freezeEndEdge = false) => RemoveItems(index, 1, freezeEndEdge);

        public IEnumerator<T> GetEnumerator() => _DataList.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _DataList.GetEnumerator();
    }
}
