/*
 * Seven fixed snake_case string keys; code refers to these constants instead of repeating the
 * literals.
 */
using System.Xml.Serialization;

public class BindingKeys
{
    public const string PathPrefab = "path_prefab";
    public const string ClubNo = "club_no";
    public const string GcKey = "gc_key";
    public const string GcIndex = "gc_index";
    public const string Instance = "view_model";
    public const string SeqPopup = "seq_popup";
    public const string DataContext = "data_context";
}
