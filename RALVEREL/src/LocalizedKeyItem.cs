/// <summary>
/// Holds one localization key, set once by the constructor and read-only afterwards; the property
/// and all three getter methods return the same stored string.
/// </summary>
public class LocalizedKeyItem : TypeCacheBase
{
	private string _localizedStringKey;

    /// <summary>
    /// 텍스트 로컬라이징 키
    /// </summary>
    public string LocalizedStringKey
    {
        get => _localizedStringKey;
        private set => _localizedStringKey = value;
    }

    public LocalizedKeyItem(string _localizedStringKey)
    {
        LocalizedStringKey = _localizedStringKey;
    }

    public string GetLocalizedKey()
    {
        return _localizedStringKey;
    }

    public string GetDisplayKey()
    {
        return _localizedStringKey;
    }

    public string GetStoredKey()
    {
        return _localizedStringKey;
    }

    public float GetPreferredHeight(){
        // A constant that does not depend on the key.
        return 860f;
    }
}
