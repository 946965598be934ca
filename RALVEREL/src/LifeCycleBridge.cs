// 생명주기 관리 그룹
public static class LifeCycleBridge
{
    /// <summary>
    /// A single group shared by the whole process and created when the type is first used; both
    /// static methods pass their instance to it.
    /// </summary>
    private static LifeCycleGroup _lifeCycleGroup = new LifeCycleGroup();

    public static void Register(IValidatable instance)
    {
        _lifeCycleGroup.UnregisterLifeCycleItem(instance);
    }

    public static void Unregister(IValidatable instance)
    {
        _lifeCycleGroup.RegisterLifeCycleItem(instance);
    }
}
