/// <summary>
/// Stores one lucky-draw event record (start, end and draw times plus prize text) and reports
/// whether it holds usable data. ApplyDrawEvent and UpdateDrawEvent do the same work: each
/// overwrites the record from a draw-event command and recreates it first if it is null. ClearEvent
/// zeroes the record in place. HasEventData and IsEventEmpty both return true when the record is
/// null, but they test the stored times against different thresholds.
/// </summary>
public class LuckyDrawController : Singleton2<LuckyDrawController>
{
    public bool HasEventData()
    {
        bool _bEnable = true;

        if( ggXLuckyDrawEvent == null )
            return true;

        // This returns false only when start ≤ 1, end ≤ 0 and draw ≤ 1. For example, start=1,
        // end=0, draw=0 gives false here, while IsEventEmpty also gives false for the same values.
        if(ggXLuckyDrawEvent.event_start_dt <= 1 && ggXLuckyDrawEvent.event_end_dt <= 0 && ggXLuckyDrawEvent.GetDrawTime() <= 1 )
            _bEnable = false;
        
        return _bEnable;
    }

    public bool IsEventEmpty()
    {
        bool _bNot = false;

        if (ggXLuckyDrawEvent == null)
            return true;

        // This is true only when all three times are at most 0, which is the state left by the
        // constructor or Reset.
        if (ggXLuckyDrawEvent.event_start_dt <= 0 && ggXLuckyDrawEvent.event_end_dt <= 0 && ggXLuckyDrawEvent.event_draw_dt <= 0)
            _bNot = true;

        return _bNot;
    }

    public void ApplyDrawEvent(ProtocolMessages.P_BRAVONOR_Draw_Event_CMD pCMD)
    {
        if (ggXLuckyDrawEvent == null)
            ggXLuckyDrawEvent = new LuckyDrawEvent();

        ggXLuckyDrawEvent.Initialize(pCMD.event_start_dt, pCMD.event_end_dt, pCMD.event_draw_dt, pCMD.prize);
    }

    /// <summary>
    /// The record is created with the controller, so a fresh controller reports IsEventEmpty true
    /// and HasEventData false.
    /// </summary>
    LuckyDrawEvent ggXLuckyDrawEvent = new LuckyDrawEvent();
    public class LuckyDrawEvent
    {
        public LuckyDrawEvent()
        {
            event_start_dt = 0;
            event_end_dt = 0;
            event_draw_dt = 0;
            prize = "";
        }

        public void Initialize(long start, long end, long draw, string _prize)
        {
            this.event_start_dt = start;
            this.event_end_dt = end;  
            this.event_draw_dt = draw;
            this.prize = _prize;
        }
        public long event_start_dt { get; private set; }
        public long event_end_dt { get; private set; }        
        public long event_draw_dt { get; private set; }
        public string prize { get; private set; } = "";

        public long GetDrawTime() => event_draw_dt;

        public void Reset()
        {
            event_start_dt = 0;
            event_end_dt = 0;
            event_draw_dt = 0;
            prize = "";
        }
    }

    public LuckyDrawEvent GetEvent() => ggXLuckyDrawEvent;

    public void UpdateDrawEvent(ProtocolMessages.P_BRAVONOR_Draw_Event_CMD pCMD)
    {
        if (ggXLuckyDrawEvent == null)
            ggXLuckyDrawEvent = new LuckyDrawEvent();

        ggXLuckyDrawEvent.Initialize(pCMD.event_start_dt, pCMD.event_end_dt, pCMD.event_draw_dt, pCMD.prize);
    }

    public void ClearEvent()
    {        
        // Reset keeps the same instance, so any reference already handed out by GetEvent sees the
        // zeroed values.
        ggXLuckyDrawEvent.Reset();
    }
}
