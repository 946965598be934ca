// Stand-in for the Loxodon Framework (Loxodon.Framework.Observables): a list that raises CollectionChanged.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Loxodon.Framework.Observables
{
    [Serializable]
    public class ObservableList<T> : ObservableCollection<T>
    {
        public void AddRange(IEnumerable<T> collection)
        {
            CheckReentrancy();
            List<T> added = collection.ToList();
            if (added.Count == 0)
            {
                return;
            }
            int index = Items.Count;
            foreach (T item in added)
            {
                Items.Add(item);
            }
            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, added, index));
        }

        public void RemoveRange(int index, int count)
        {
            CheckReentrancy();
            if (count <= 0)
            {
                return;
            }
            List<T> removed = Items.Skip(index).Take(count).ToList();
            ((List<T>)Items).RemoveRange(index, count);
            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removed, index));
        }

        private void RaiseChanged(NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(e);
        }
    }
}
