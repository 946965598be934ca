/*
 * Observable base object that also implements INotificationListener.
 */
using Loxodon.Framework.Observables;

public class ObservableModel : ObservableObject, INotificationListener
{
    public ObservableModel() : base() { }
}
