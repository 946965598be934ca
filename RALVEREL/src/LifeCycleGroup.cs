/*
 * Holds five collections of lifecycle units under one persistent GameObject and forwards interface
 * calls to them. SetProgress goes to the update collection, SetSpeed to fixed-update, SetLevel to
 * late-update, SetEnabled to app-pause, and Reset to quit. Each forwarder walks its list from back
 * to front, prunes units whose Validate fails, and calls SyncRunner only when something was
 * pruned. The register and unregister methods act on all five collections. After Reset the group
 * reports itself invalid, and every public method returns early from then on.
 */
using UnityEngine;

public class LifeCycleGroup :
    IToggleable,
    IValidatable,
    IResettable,
    IProgressReceiver,
    ISpeedSetter,
    IVolumeSetter
{
    private GameObject _root;
    private RALVEREL.UpdateLifeCycle.RunnerFactory _updateLifeCycle;
    private RALVEREL.FixedUpdateLifeCycle.UnitBinding _fixedUpdateLifeCycle;
    private RALVEREL.LateUpdateLifeCycle.LateUpdateLifeCycleGroup _lateUpdateLifeCycle;
    private RALVEREL.OnDisposeLifeCycle.QuitLifeCycleGroup _appQuitLifeCycle;
    private RALVEREL.AppPauseLifeCycle.AppPauseLifeCycleGroup _appPauseLifeCycle;

    /// <summary>
    /// Set only by Reset and never cleared, so a terminated group cannot be reused.
    /// </summary>
    private bool _appTerminated = false;

    public GameObject Root
    {
        get { return _root; }
    }

    public LifeCycleGroup()
    {
        // The root is kept across scene loads with DontDestroyOnLoad; Validate fails once this
        // object is destroyed.
        GameObject root = new GameObject();
        root.name = "LifeCycleGroup";
        root.isStatic = true;
        GameObject.DontDestroyOnLoad(root);
        _root = root;

        // Each collection receives a back reference to this group through SetGroup.
        _updateLifeCycle = new RALVEREL.UpdateLifeCycle.RunnerFactory();
        _updateLifeCycle.SetGroup(this);

        _fixedUpdateLifeCycle = new RALVEREL.FixedUpdateLifeCycle.UnitBinding();
        _fixedUpdateLifeCycle.SetGroup(this);

        _lateUpdateLifeCycle = new RALVEREL.LateUpdateLifeCycle.LateUpdateLifeCycleGroup();
        _lateUpdateLifeCycle.SetGroup(this);

        _appQuitLifeCycle = new RALVEREL.OnDisposeLifeCycle.QuitLifeCycleGroup();
        _appQuitLifeCycle.SetGroup(this);

        _appPauseLifeCycle = new RALVEREL.AppPauseLifeCycle.AppPauseLifeCycleGroup();
        _appPauseLifeCycle.SetGroup(this);
    }

    /// <summary>
    /// Every public method checks this first, so a destroyed root or a finished Reset turns the
    /// group into a no-op.
    /// </summary>
    public bool Validate()
    {
        return UnityExtensions.IsValid(_root) && !_appTerminated;
    }

    public void SetProgress(float d)
    {
        if (!Validate())
            return;

        int existCount = 0;
        var all = _updateLifeCycle.All;
        // Walking backwards keeps RemoveAt from shifting entries that have not been visited yet.
        // With three units where index 1 is invalid, the loop visits 2, removes 1, visits 0, and
        // ends with a count of 1, which triggers a single SyncRunner.
        for (int i = all.Count - 1; 0 <= i; --i)
        {
            if (!all[i].Validate())
            {
                ++existCount;
                all.RemoveAt(i);
                continue;
            }
            all[i].SetProgress(d);
        }

        // existCount counts the removed units, and the runner is resynced only when at least one
        // was dropped.
        if (0 < existCount)
            _updateLifeCycle.SyncRunner();

    }

    public void SetLevel(float d)
    {
        if (!Validate())
            return;

        int existCount = 0;
        // Same pruning pattern, here applied to the late-update collection.
        var all = _lateUpdateLifeCycle.All;
        for (int i = all.Count - 1; 0 <= i; --i)
        {
            if (!all[i].Validate())
            {
                ++existCount;
                all.RemoveAt(i);
                continue;
            }
            all[i].SetLevel(d);
        }

        if (0 < existCount)
            _lateUpdateLifeCycle.SyncRunner();
    }

    public void SetSpeed(float d)
    {
        if (!Validate())
            return;

        int existCount = 0;
        // Same pruning pattern, here applied to the fixed-update collection.
        var all = _fixedUpdateLifeCycle.All;
        for (int i = all.Count - 1; 0 <= i; --i)
        {
            if (!all[i].Validate())
            {
                ++existCount;
                all.RemoveAt(i);
                continue;
            }
            all[i].SetSpeed(d);
        }

        if (0 < existCount)
            _fixedUpdateLifeCycle.SyncRunner();
    }

    public void RegisterLifeCycleItem<T>(T cycle) where T : IValidatable
    {
        // Null units and units that already fail Validate are ignored.
        if (!Validate() || cycle == null || !cycle.Validate())
            return;

        // Each collection resyncs only when its call reports a change, so untouched collections
        // are left alone.
        if (_updateLifeCycle.RemoveUnit(cycle))
            _updateLifeCycle.SyncRunner();
        if (_fixedUpdateLifeCycle.RemoveUnit(cycle))
            _fixedUpdateLifeCycle.SyncRunner();
        if (_lateUpdateLifeCycle.RemoveUnit(cycle))
            _lateUpdateLifeCycle.SyncRunner();
        if (_appQuitLifeCycle.RemoveUnit(cycle))
            _appQuitLifeCycle.SyncRunner();
        if (_appPauseLifeCycle.RemoveUnit(cycle))
            _appPauseLifeCycle.SyncRunner();
    }

    public void UnregisterLifeCycleItem<T>(T cycle) where T : IValidatable
    {
        if (!Validate() || cycle == null || !cycle.Validate())
            return;

        // Same gating as above: a collection resyncs only when AddUnit reports a change.
        if (_updateLifeCycle.AddUnit(cycle))
            _updateLifeCycle.SyncRunner();
        if (_fixedUpdateLifeCycle.AddUnit(cycle))
            _fixedUpdateLifeCycle.SyncRunner();
        if (_lateUpdateLifeCycle.AddUnit(cycle))
            _lateUpdateLifeCycle.SyncRunner();
        if (_appQuitLifeCycle.AddUnit(cycle))
            _appQuitLifeCycle.SyncRunner();
        if (_appPauseLifeCycle.AddUnit(cycle))
            _appPauseLifeCycle.SyncRunner();
    }

    /// <summary>
    /// Terminate 을 수행
    /// </summary>
    public void Reset()
    {
        if (!Validate())
            return;

        // Because the flag is set before any unit runs, a unit that calls back into this group
        // during Reset gets an early return.
        _appTerminated = true;

        var all = _appQuitLifeCycle.All;
        for (int i = all.Count - 1; 0 <= i; --i)
        {
            if (!all[i].Validate())
            {
                all.RemoveAt(i);
                continue;
            }
            // Invalid quit units are dropped; every remaining one is reset, from the last to the
            // first.
            all[i].Reset();
        }
        // The quit list is emptied without a SyncRunner call, unlike the other forwarders.
        _appQuitLifeCycle.All.Clear();
    }

    public void SetEnabled(bool pausing)
    {
        if (!Validate())
            return;

        int existCount = 0;
        var all = _appPauseLifeCycle.All;
        // The pausing value is passed unchanged to each valid app-pause unit.
        for (int i = all.Count - 1; 0 <= i; --i)
        {
            if (!all[i].Validate())
            {
                ++existCount;
                all.RemoveAt(i);
                continue;
            }
            all[i].SetEnabled(pausing);
        }

        if (0 < existCount)
            _appPauseLifeCycle.SyncRunner();
    }
}
