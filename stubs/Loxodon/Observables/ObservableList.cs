// Stand-in for the Loxodon Framework (Loxodon.Framework.Observables): a list that raises CollectionChanged.
using System;
using System.Collections.ObjectModel;

namespace Loxodon.Framework.Observables
{
    [Serializable]
    public class ObservableList<T> : ObservableCollection<T>
    {
    }
}
