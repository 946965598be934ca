/// <summary>
/// Pairs a setting index with a long key as one plain value.
/// </summary>
public struct InstantSettingKey { public int SettingIndex; public long InstantKey; public InstantSettingKey(int settingIndex, long instantKey)  { SettingIndex = settingIndex; InstantKey = instantKey; } }
