/// <summary>
/// Outcome of showing a prefab: success, a duplicate, or a failure cause.
/// </summary>
public enum ShowPrefabResult
{
    None = 0,
    Succeeded = 1,
    Duplicated = 2,
    EmptyParameter = 3,
    EmptyPath = 4,
    NotExistPrefabInResources = 5,
    FailToShow = 6
}
