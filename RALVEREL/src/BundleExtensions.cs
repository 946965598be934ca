/// <summary>
/// Typed get, set and has helpers over fixed string keys in an HSVariant2 bundle. Each getter
/// checks ContainsKey first and returns a caller-supplied default when the key is absent, so a
/// missing entry never reaches the underlying Get call. Each setter returns whatever HSVariant2 the
/// underlying Set call returns.
/// </summary>
public static class BundleExtensions
{
    public static bool HasDataContext(this HSVariant2 variant) { return variant.ContainsKey("data_context"); }
    public static bool HasGcIndex(this HSVariant2 variant) { return variant.ContainsKey("gc_index"); }
    public static HSVariant2 SetDataContext(this HSVariant2 variant, object dataContext) { return variant.Set("data_context", dataContext); }
    public static HSVariant2 SetGcIndex(this HSVariant2 variant, long gcIndex) { return variant.SetLong("gc_index", gcIndex); }
    public static bool HasViewModel<T>(this HSVariant2 variant) { return variant.ContainsKey("view_model_" + typeof(T).Name); }
    /// <summary>
    /// The -1 default cannot be told apart from a stored -1, so call HasSeqPopup when that matters.
    /// </summary>
    public static long GetSeqPopup(this HSVariant2 variant, long defaultValue = -1) { return variant.ContainsKey("seq_popup") == false ? defaultValue : variant.GetLong("seq_popup"); }
    public static long GetGcIndex(this HSVariant2 variant, long defaultValue = -1) { return variant.ContainsKey("gc_index") == false ? defaultValue : variant.GetLong("gc_index"); }
    /// <summary>
    /// Uses Type.Name, which leaves out the namespace. A type named ShopViewModel gives
    /// "view_model_ShopViewModel", and same-named types in different namespaces share one key.
    /// </summary>
    static string ViewModelKey<T>() { return "view_model_" + typeof(T).Name; }
    public static bool HasSeqPopup(this HSVariant2 variant) { return variant.ContainsKey("seq_popup"); }
    /// <summary>
    /// Returns null when the key is absent.
    /// </summary>
    public static object GetDataContext(this HSVariant2 variant) { return variant.ContainsKey("data_context") == false ? null : variant.Get("data_context"); }
    public static HSVariant2 SetPrefabPath(this HSVariant2 variant, string prefabPath) { return variant.SetText("path_prefab", prefabPath); }
    public static string GetPrefabPath(this HSVariant2 variant, string defaultValue = null) { return variant.ContainsKey("path_prefab") == false ? defaultValue : variant.GetText("path_prefab"); }
    public static HSVariant2 SetSeqPopup(this HSVariant2 variant, long value) { return variant.SetLong("seq_popup", value); }
    /// <summary>
    /// Only T deriving from PanelViewModel can be read here, although SetDataContext accepts any
    /// object.
    /// </summary>
    public static T GetDataContext<T>(this HSVariant2 variant) where T : PanelViewModel { return variant.ContainsKey("data_context") == false ? default(T) : variant.Get<T>("data_context"); }
    /// <summary>
    /// Checks the same "path_prefab" key that SetPrefabPath and GetPrefabPath use.
    /// </summary>
    public static bool HasPathPrefab(this HSVariant2 variant) { return variant.ContainsKey("path_prefab"); }
    public static HSVariant2 SetViewModel<T>(this HSVariant2 variant, T viewModel) where T : class { return variant.Set(ViewModelKey<T>(), viewModel); }
    /// <summary>
    /// Defaults to 0 here, where the gc and popup getters default to -1.
    /// </summary>
    public static int GetClubNo(this HSVariant2 variant, int defaultValue = 0) { return variant.ContainsKey("club_no") == false ? defaultValue : variant.GetInt("club_no"); }
    public static HSVariant2 SetClubNo(this HSVariant2 variant, int clubNo) { return variant.SetInt("club_no", clubNo); }
    public static long GetGcKey(this HSVariant2 variant, long defaultValue = -1) { return variant.ContainsKey("gc_key") == false ? defaultValue : variant.GetLong("gc_key"); }
    public static T GetViewModel<T>(this HSVariant2 variant, T defaultValue = null) where T : class
    {
        var key = ViewModelKey<T>();
        return variant.ContainsKey(key) == false ? defaultValue : variant.Get<T>(key);
    }

    public static HSVariant2 SetGcKey(this HSVariant2 variant, long value) { return variant.SetLong("gc_key", value); }
    public static bool HasGcKey(this HSVariant2 variant) { return variant.ContainsKey("gc_key"); }
}
