/*
 * Three InfiniWheel controls select day, month and year and are kept as one DateTime. Each wheel
 * change calls UpdateDate, which rebuilds _date from the selected indices. It raises ValueChanged
 * unless the change came from the Date setter. Changing the month, or the year while February is
 * selected, rebuilds the day list to the right length.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WheelDatePicker : MonoBehaviour, IDatedItem
{
    public int minYear;
    public int maxYear;
    public DateTime Date
    {
        get { return _date; }
        set
        {
            // Suppresses ValueChanged while the wheels are moved by code; the UpdateDate call
            // below then raises it once.
            updatingPicker = true;
            _date = value;
            if (year != null && month != null && day != null)
            {
                // Wheel indices are offsets: with minYear 1990, year 2000 is index 10, and May is
                // month index 4.
                year.Select(value.Year - minYear);
                month.Select(value.Month - 1);
                day.Select(value.Day - 1);
            }
            updatingPicker = false;
            UpdateDate();
        }
    }
    DateTime _date;

    public InfiniWheel day;
    public InfiniWheel month;
    public InfiniWheel year;

    bool updatingPicker;

    public event Action ValueChanged;

    void Awake()
    {
        year.OnValChange += Year_OnValChange;
        month.OnValChange += SetProperDays;
        day.OnValChange += Day_OnValChange;

        string[] daysOfMonth = new string[31];
        for (int i = 0; i < 31; i++)
        {
            daysOfMonth[i] = (i + 1).ToString();
        }

        string[] monthsOfYear = new string[12];
        for (int i = 0; i < 12; i++)
        {
            monthsOfYear[i] = System.Globalization.DateTimeFormatInfo.CurrentInfo.GetMonthName(i + 1);
        }

        // The span excludes maxYear: 1990 to 2000 gives ten entries, 1990 to 1999.
        int possibleYearsSpan = maxYear - minYear;
        string[] Years = new string[possibleYearsSpan];
        for (int i = 0; i < possibleYearsSpan; i++)
        {
            Years[i] = (minYear + i).ToString();
        }

        year.Init(Years);
        month.Init(monthsOfYear);
        day.Init(daysOfMonth);

        UpdateDate();
    }

    private void Day_OnValChange(int dummyindex, Text obj)
    {
        UpdateDate();
    }

    private void Year_OnValChange(int dummyindex, Text obj)
    {
        // Only February's length depends on the year, so other months just refresh the date.
        if (month.SelectedItem + 1 == 2)
            SetProperDays(dummyindex, obj);
        else
            UpdateDate();
    }

    void UpdateDate()
    {
        int selectedDay = (day.SelectedItem + 1);
        int selectedMonth = (month.SelectedItem + 1);
        int selectedYear = (year.SelectedItem + minYear);

        _date = new DateTime(selectedYear, selectedMonth, selectedDay);

        if (!updatingPicker)
            ValueChanged?.Invoke();
    }

    void SetProperDays(int dummyindex, Text obj)
    {
        // For example, year index 34 with minYear 1990 and month index 1 gives February 2024,
        // which has 29 days, so the day wheel shows 1 to 29.
        int totalDays = DateTime.DaysInMonth(year.SelectedItem + minYear, month.SelectedItem + 1);

        string[] daysOfMonth = new string[totalDays];
        for (int i = 0; i < totalDays; i++)
        {
            daysOfMonth[i] = (i + 1).ToString();
        }

        day.SetData(daysOfMonth);

        UpdateDate();
    }
}
