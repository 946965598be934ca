/// <summary>
/// Immutable record of a stage number, a table state, a premium amount and an investment, all set
/// once by the constructor.
/// </summary>
public class AiiData
{
    public readonly long StageNo;
    public readonly TableState TableState;
    public readonly long PremiumAmount;
    public readonly long Investment;

    public AiiData(long stageNo, TableState tableState, long premiumAmount, long investment)
    {
        StageNo = stageNo;
        TableState = tableState;
        PremiumAmount = premiumAmount;
        Investment = investment;
    }
}
