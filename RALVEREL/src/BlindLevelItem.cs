using RALVEREL;

/// <summary>
/// 홀덤 게임 블라인드 선택 정보
/// </summary>
public class BlindLevelItem : ObservableModel
{
    private const string BlindFormat = "{0} / {1}";
    public readonly bool IsAvailable;
    public readonly int BB;
	public readonly int NextBB;

    public readonly ObsProperty<bool> IsSelected = new ObsProperty<bool>();
    public readonly ObsProperty<string> DisplayText = new ObsProperty<string>(); 
    
    public BlindLevelItem()
    {
    }

	/// <param name="bb">블라인드 빅 금액</param>
	/// <param name="nextBB"> 해당 블라인드를 충족 시키기 위한 다음 빅  </param>
	/// <param name="isAvailable">
	/// 해당 블라인드 선택 가능여부
	/// </param>
	public BlindLevelItem(int bb, int nextBB, bool isAvailable, ChipConverter moneyConverter)
    {
        this.BB = bb;
		this.NextBB = nextBB;
		this.IsAvailable = isAvailable;
        // Integer division: bb 25 shows small blind 12, not 12.5, before ChipConverter formatting.
        this.DisplayText.Value = string.Format(BlindFormat, moneyConverter.Convert(bb / 2), moneyConverter.Convert(bb)); 
    }
}
