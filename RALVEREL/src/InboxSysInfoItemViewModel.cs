/// <summary>
/// View model for one system inbox row. Initialize copies the title, time and sequence id from
/// SysInfo and highlights the row. A null item or SysInfo skips all of this, leaving the id at its
/// last value or 0. A click requests that id's detail in English.
/// </summary>
public class InboxSysInfoItemViewModel : ClubViewModel3<InboxSysInfoItem>
{
    public global::RALVEREL.ObsProperty<string> Title = new global::RALVEREL.ObsProperty<string>(string.Empty);
    public global::RALVEREL.ObsProperty<long> Time = new global::RALVEREL.ObsProperty<long>();
    private int _seqId;

    protected override void OnItemClick()
    {
        base.OnItemClick();
        NetworkHub.Sender.GetInboxSystemDetail(_seqId, LanguageCode.english);
    }

    public InboxSysInfoItemViewModel(int index, Loxodon.Framework.Services.IServiceContainer container) : base(index, container)
    {
    }

    public override void Initialize(InboxSysInfoItem item)
    {
        base.Initialize(item);

        if (item?.SysInfo == null)
            return;

        this.Title.Value = item.SysInfo.title;
        this.Time.Value = item.SysInfo.time;

        this._seqId = item.SysInfo.inbox_seq;

        Highlight();
    }
}
