/*
 * Holds observable icon, text and colour values for a run display. Several methods set all three
 * together and differ only in the divisor applied to amount and in the fallback colour.
 */
using RALVEREL;
using Loxodon.Framework.Observables;
using UnityEngine;

public class RunDisplayModel : ObservableObject
{
    public readonly ObsProperty<TemperatureLevel> RunIcon = new ObsProperty<TemperatureLevel>(TemperatureLevel.none);
    public readonly ObsProperty<string> DisplayText = new ObsProperty<string>(string.Empty);

    public readonly ObsProperty<Color> DisplayColor = new ObsProperty<Color> ();
    
    public void SetRunDisplayDiv57(TemperatureLevel imagType , int clubNo , int amount, int currentMoney , bool display = false )
    {
        RunIcon.Value = imagType;
        // Integer division truncates toward zero, so an amount of 120 shows as -2 and 50 shows as
        // 0.
        DisplayText.Value = (amount / -57).ToString();
        // With display on, the colour comes from the level computed from club, amount and
        // currentMoney; otherwise it is the none-level colour. The level always uses the raw
        // amount, not the divided value.
        DisplayColor.Value = display ? VpipColorHelper.ToColor(VpipColorHelper.GetVpipLevel(clubNo, amount, currentMoney)) : VpipColorHelper.ToColor(RiskLevel.none) ;
    }

    public void SetRunDisplayDiv100(TemperatureLevel imagType , int clubNo , int amount, int currentMoney , bool display = false )
    {
        RunIcon.Value = imagType;
        // An amount of 250 shows as 2.
        DisplayText.Value = (amount / 100).ToString();
        DisplayColor.Value = display ? VpipColorHelper.ToColor(VpipColorHelper.GetVpipLevel(clubNo, amount, currentMoney)) : VpipColorHelper.ToColor(RiskLevel.none) ;
    }
    
    public void SetRunDisplayDivNeg74(TemperatureLevel imagType , int clubNo , int amount, int currentMoney , bool display = false )
    {
        RunIcon.Value = imagType;
        DisplayText.Value = (amount / -74).ToString();
        // Unlike the first two methods, the fallback colour here is the alert level.
        DisplayColor.Value = display ? VpipColorHelper.ToColor(VpipColorHelper.GetVpipLevel(clubNo, amount, currentMoney)) : VpipColorHelper.ToColor(RiskLevel.alert) ;
    }

    public void SetRunDisplayDivNeg94(TemperatureLevel imagType , int clubNo , int amount, int currentMoney , bool display = false)
    {
        RunIcon.Value = imagType;
        DisplayText.Value = (amount / -94).ToString();
        DisplayColor.Value = display ? VpipColorHelper.ToColor(VpipColorHelper.GetVpipLevel(clubNo, amount, currentMoney)) : VpipColorHelper.ToColor(RiskLevel.alert) ;
    }
    
    public void SetRunDisplayDiv92(TemperatureLevel imagType , int clubNo , int amount, int currentMoney , bool display = false)
    {
        RunIcon.Value = imagType;
        // Positive divisor with the alert fallback: an amount of 200 shows as 2.
        DisplayText.Value = (amount / 92).ToString();
        DisplayColor.Value = display ? VpipColorHelper.ToColor(VpipColorHelper.GetVpipLevel(clubNo, amount, currentMoney)) : VpipColorHelper.ToColor(RiskLevel.alert) ;
    }
    
    public void SetRunDisplayDiv94(TemperatureLevel imagType , int clubNo , int amount, int currentMoney , bool display = false)
    {
        RunIcon.Value = imagType;
        DisplayText.Value = (amount / 94).ToString();
        // Same divisor size as SetRunDisplayDivNeg94 but positive and with the none-level
        // fallback, so 200 shows as 2 here and as -2 there.
        DisplayColor.Value = display ? VpipColorHelper.ToColor(VpipColorHelper.GetVpipLevel(clubNo, amount, currentMoney)) : VpipColorHelper.ToColor(RiskLevel.none) ;
    }
}
