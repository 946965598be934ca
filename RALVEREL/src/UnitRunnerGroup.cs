/// <summary>
/// Tracks a list of units and keeps one runner component in step with it. SetGroup must be called
/// first, since every other member reads the group. SyncRunner creates the runner GameObject under
/// the group root when units exist and none is live, and destroys it once the list is empty.
/// AddUnit and RemoveUnit do not call SyncRunner themselves.
/// </summary>
public abstract class UnitRunnerGroup<TRunner, TUnit> where TRunner : RALVEREL.LifeCycleRunnerBase<TUnit> where TUnit : class, IValidatable
{
    public System.Collections.Generic.List<TUnit> All => _l;
    private System.Collections.Generic.List<TUnit> _l = new System.Collections.Generic.List<TUnit>();

    private LifeCycleGroup _group;
    private TRunner _runner;

    public void SetGroup(LifeCycleGroup group)
    {
        _group = group;
    }

    public void SyncRunner()
    {
        if (!_group.Validate())
            return;
        if (_l.Count > 0 && !UnityExtensions.IsValid(_runner))
        {
            // A runner is created only if the group itself is a TUnit, since Init receives the
            // group.
            if (_group is not TUnit group)
                return;
            var ra = new UnityEngine.GameObject();
            ra.name = typeof(TRunner).Name;
            ra.isStatic = true;
            ra.transform.SetParent(_group.Root.transform);
            _runner = ra.AddComponent<TRunner>();
            _runner.Init(group);
        }
        else if (_l.Count <= 0 && UnityExtensions.IsValid(_runner))
        {
            // The object is destroyed at once rather than at frame end.
            UnityEngine.Object.DestroyImmediate(_runner.gameObject);
            _runner = null;
        }
    }

    public bool RemoveUnit<TParam>(TParam param) where TParam : IValidatable
    {
        if (!_group.Validate() || param == null || !param.Validate())
            return false;
        // Parameters that are not TUnit, or not in the list, leave it unchanged and return false.
        if (param is TUnit unit && _l.Contains(unit))
        {
            _l.Remove(unit);
            return true;
        }

        return false;
    }

    public bool AddUnit<TParam>(TParam param) where TParam : IValidatable
    {
        if (!_group.Validate() || param == null || !param.Validate())
            return false;
        // Duplicates are rejected, so each unit appears at most once.
        if (param is TUnit unit && !_l.Contains(unit))
        {
            _l.Add(unit);
            return true;
        }

        return false;
    }
}
