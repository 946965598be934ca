/*
 * Keeps a static map from tour id to NamedSignal, so callers can subscribe to, unsubscribe from
 * and fire signals for each tournament. Register adds the callback when isLeft is true and removes
 * it otherwise. Dispatch does nothing for an id that has no entry.
 */
using System.Collections.Generic;

public static class EventRouter
{
    private static Dictionary<string, NamedSignal> _dict = new Dictionary<string, NamedSignal>();

    public static void Register(bool isLeft, string tourId, NamedSignal.SignalHandler callback)
    {
        if (isLeft)
        {
            AddListener(tourId, callback);
            return;
        }

        RemoveListener(tourId, callback);
    }

    public static void Dispatch(string tourId, HSVariant2 sender = null)
    {
        if (_dict.TryGetValue(tourId, out var rankUtils))
        {
            rankUtils.EmitSignal(sender);
        }
    }

    private static void AddListener(string tourId, NamedSignal.SignalHandler callback)
    {
        if (!_dict.TryGetValue(tourId, out var rankUtils))
        {
            rankUtils = new NamedSignal(tourId);
            _dict.Add(tourId, rankUtils);
        }

        rankUtils.ConnectSynced(callback);
    }

    private static void RemoveListener(string tourId, NamedSignal.SignalHandler callback)
    {
        if (!_dict.TryGetValue(tourId, out var rankUtils))
        {
            return;
        }

        rankUtils.RemoveHandler(callback);

        // Dropping an emptied signal means a later AddListener for this id builds a new one.
        if (_dict[tourId].SlotCountLocked() == 0)
        {
            _dict.Remove(tourId);
        }
    }
}
