/*
 * Sets the per-send chip cap: the club balance is split evenly across the selected items and
 * limited by the manager's per-send maximum, which always applies for high-stakes
 * alternate-currency clubs. With nothing selected the cap is zero. The base recomputation runs
 * last, after _maxChip is set.
 */
namespace RALVEREL.Credit
{
    public abstract class CreditSendOutPopup : CreditPopup
    {
        protected CreditSendOutPopup()
        {
        }

        protected override void UpdateMaxChipLimit()
        {
            if (_holder._panel.GetSelectItemCount() > 0)
            {
                long _temp = NumericSafeOps.SafeDivide(_clubBalance, _holder._panel.GetSelectItemCount(), 0L);
                if (Singleton2<ClubLobbyManager>.Instance.IsHighStakesAlternateCurrencyFromClubNo(_clubNo) || _temp > Singleton2<ClubLobbyManager>.Instance._max_chips_per_send)
                {
                    _maxChip = Singleton2<ClubLobbyManager>.Instance._max_chips_per_send;
                }
                else
                {
                    _maxChip = _temp;
                }
            }
            else
            {
                _maxChip = 0;
            }
            base.UpdateMaxChipLimit();
        }
    }
}
