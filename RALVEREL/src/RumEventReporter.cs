/*
 * Reports the outcome of a socket command as RUM log entries chosen from the inherited EventState.
 * The constructor fixes the command, which each report converts with ToRequestType. Every report
 * builds one entry with CreateInAppTraceLog or CreateSocketEventLog, attaches ResultObj with
 * AddData and Flags with AddJsonToken under per-report keys, and hands it to SendRumLogNow or
 * SendRumLog. Each report reacts to at most two states and does nothing for the rest. GetUnitKey
 * gives the base class a key built from vendor and domain.
 */
using RALVEREL.Rum;
using Newtonsoft.Json.Linq;

public class RumEventReporter : TestUnitRunner
{
    /// <summary>
    /// Set only by the constructor; each report converts it again with ToRequestType when it runs.
    /// </summary>
    private SocketCommand _mode;

    /// <summary>
    /// Succeeded is checked first, then Start; any other state returns without logging. Succeeded
    /// is logged as a Start in-app trace through SendRumLogNow, while Start is logged as a None
    /// socket event through SendRumLog. The StepStatus in the entry is therefore not the EventState
    /// that triggered it.
    /// </summary>
    public void ReportStartOrSucceeded()
    {
        // Read once so both comparisons test the same value.
        StepStatus eventState = EventState;
        if (eventState != StepStatus.Succeeded)
        {
            if (eventState != StepStatus.Start)
            {
                return;
            }
        }
        else
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.None, ProjectExtensions.ToRequestType(_mode), StepStatus.Start).AddData("application/xml", ResultObj).AddJsonToken("uri", Flags), false);
            return;
        }
        // Reached only when the state is Start, since every other state other than Succeeded has
        // already returned.
        ProjectExtensions.SendRumLog(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.None, ProjectExtensions.ToRequestType(_mode), StepStatus.None).AddData("p", ResultObj).AddJsonToken("v", Flags), true);
    }

    /// <summary>
    /// Retried goes through SendRumLogNow as a GROUP_TEST socket event with status Retried; Start
    /// goes through SendRumLog as a TEST_VA_SYS in-app trace with status Info.
    /// </summary>
    public void ReportVmState()
    {
        StepStatus eventState = EventState;
        if (eventState != StepStatus.Retried)
        {
            if (eventState != StepStatus.Start)
            {
                return;
            }
        }
        else
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.GROUP_TEST, ProjectExtensions.ToRequestType(_mode), StepStatus.Retried).AddData("vm", ResultObj).AddJsonToken("B", Flags), false);
            return;
        }
        ProjectExtensions.SendRumLog(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.TEST_VA_SYS, ProjectExtensions.ToRequestType(_mode), StepStatus.Info).AddData("Port", ResultObj).AddJsonToken("", Flags), false);
    }

    /// <summary>
    /// Retried yields an Info in-app trace on TEST_VA_SYS via SendRumLogNow; TimedOut yields a
    /// Failed socket event on TEST_VA via SendRumLog.
    /// </summary>
    public void ReportPopupState()
    {
        StepStatus eventState = EventState;
        if (eventState != StepStatus.Retried)
        {
            if (eventState != StepStatus.TimedOut)
            {
                return;
            }
        }
        else
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.TEST_VA_SYS, ProjectExtensions.ToRequestType(_mode), StepStatus.Info).AddData("ingame_popup", ResultObj).AddJsonToken("Load", Flags), false);
            return;
        }
        ProjectExtensions.SendRumLog(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.TEST_VA, ProjectExtensions.ToRequestType(_mode), StepStatus.Failed).AddData("Empty key detected but there was no key before {0}", ResultObj).AddJsonToken("v", Flags), false);
    }

    /// <summary>
    /// Switch form of the same pattern: Cancelled sends a None socket event on GOOGLE through
    /// SendRumLogNow, and Retried sends an Info socket event on TEST_VA through SendRumLog. Any
    /// other state matches no case and sends nothing.
    /// </summary>
    public void ReportTourNotice()
    {
        switch (EventState)
        {
            case StepStatus.Cancelled:
                ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.GOOGLE, ProjectExtensions.ToRequestType(_mode), StepStatus.None).AddData("tour_no", ResultObj).AddJsonToken("notice", Flags), true);
                break;

            case StepStatus.Retried:
                ProjectExtensions.SendRumLog(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.TEST_VA, ProjectExtensions.ToRequestType(_mode), StepStatus.Info).AddData("-", ResultObj).AddJsonToken(".ruleset", Flags), false);
                break;
        }
    }

    /// <summary>
    /// Returns the string form of the channel that ToNetworkChannel selects for this vendor and
    /// domain, so vendor and domain pairs that map to the same channel get the same key.
    /// </summary>
    protected override string GetUnitKey(VendorCode vendor, DomainType domain)
    {
        return EnvironmentExtensions.ToNetworkChannel(vendor, domain).ToString();
    }

    /// <summary>
    /// Exception produces a Failed in-app trace on Main via SendRumLogNow; Succeeded produces a
    /// Start in-app trace on TEST_FF via SendRumLog, with true as the last argument.
    /// </summary>
    public void ReportMembershipInfo()
    {
        StepStatus eventState = EventState;
        if (eventState != StepStatus.Exception)
        {
            if (eventState != StepStatus.Succeeded)
            {
                return;
            }
        }
        else
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.Main, ProjectExtensions.ToRequestType(_mode), StepStatus.Failed).AddData("D2", ResultObj).AddJsonToken("Membership/popup_instantiate_fullscreen_GetMemberShipBenefitInfo_W", Flags), false);
            return;
        }
        ProjectExtensions.SendRumLog(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.TEST_FF, ProjectExtensions.ToRequestType(_mode), StepStatus.Start).AddData("nft_res", ResultObj).AddJsonToken(", ", Flags), true);
    }

    /// <summary>
    /// None logs a Retried socket event through SendRumLogNow; Exception logs a Succeeded in-app
    /// trace on the RUM channel through SendRumLog.
    /// </summary>
    public void ReportTitleSortFilter()
    {
        switch (EventState)
        {
            case StepStatus.None:
                ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.None, ProjectExtensions.ToRequestType(_mode), StepStatus.Retried).AddData(".def", ResultObj).AddJsonToken("title_sort_filter", Flags), true);
                break;

            case StepStatus.Exception:
                ProjectExtensions.SendRumLog(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.RUM, ProjectExtensions.ToRequestType(_mode), StepStatus.Succeeded).AddData("title_td_redeem", ResultObj).AddJsonToken("play_hands", Flags), true);
                break;
        }
    }

    /// <summary>
    /// Start logs a TimedOut socket event on GROUP_TEST; Retried logs a Succeeded socket event on
    /// None.
    /// </summary>
    public void ReportCheckRelease()
    {
        switch (EventState)
        {
            case StepStatus.Start:
                ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.GROUP_TEST, ProjectExtensions.ToRequestType(_mode), StepStatus.TimedOut).AddData("CheckRelease find_count t0_.x:", ResultObj).AddJsonToken("tour_no", Flags), false);
                break;

            case StepStatus.Retried:
                ProjectExtensions.SendRumLog(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.None, ProjectExtensions.ToRequestType(_mode), StepStatus.Succeeded).AddData("<color={0}><b>{1}</b></color>", ResultObj).AddJsonToken("vm", Flags), true);
                break;
        }
    }

    /// <summary>
    /// Cancelled is checked first and sends a TimedOut in-app trace on TEST_FF through
    /// SendRumLogNow; Exception sends a Cancelled in-app trace on None through SendRumLog.
    /// </summary>
    public void ReportRealAudio()
    {
        StepStatus eventState = EventState;
        if (eventState != StepStatus.Cancelled)
        {
            if (eventState != StepStatus.Exception)
            {
                return;
            }
        }
        else
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.TEST_FF, ProjectExtensions.ToRequestType(_mode), StepStatus.TimedOut).AddData("audio/x-pn-realaudio", ResultObj).AddJsonToken("showData", Flags), false);
            return;
        }
        ProjectExtensions.SendRumLog(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.None, ProjectExtensions.ToRequestType(_mode), StepStatus.Cancelled).AddData("OnRelayConnected", ResultObj).AddJsonToken("title_role_change", Flags), true);
    }

    /// <summary>
    /// Both branches log the triggering state as the entry's status and share the GROUP_TEST
    /// channel, entry type and keys; they differ only in status and in SendRumLogNow versus
    /// SendRumLog.
    /// </summary>
    public void ReportTestResult()
    {
        switch (EventState)
        {
            case StepStatus.Succeeded:
                ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.GROUP_TEST, ProjectExtensions.ToRequestType(_mode), StepStatus.Succeeded).AddData("TestResult", ResultObj).AddJsonToken("Flags", Flags), false);
                break;

            case StepStatus.Failed:
                ProjectExtensions.SendRumLog(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.GROUP_TEST, ProjectExtensions.ToRequestType(_mode), StepStatus.Failed).AddData("TestResult", ResultObj).AddJsonToken("Flags", Flags), false);
                break;
        }
    }

    /// <summary>
    /// None sends a Failed socket event on TEST_FF through SendRumLogNow; Succeeded sends an Info
    /// in-app trace on TEST_FF_SYS through SendRumLog.
    /// </summary>
    public void ReportIosSubscription()
    {
        switch (EventState)
        {
            case StepStatus.None:
                ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.TEST_FF, ProjectExtensions.ToRequestType(_mode), StepStatus.Failed).AddData("messageType", ResultObj).AddJsonToken("", Flags), false);
                break;

            case StepStatus.Succeeded:
                ProjectExtensions.SendRumLog(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.TEST_FF_SYS, ProjectExtensions.ToRequestType(_mode), StepStatus.Info).AddData("IOS_Subscription_Renew_RES err_cd:{0} product_id:{1} pur_sbsc:{2}", ResultObj).AddJsonToken("msg_membership_ios", Flags), false);
                break;
        }
    }

    /// <summary>
    /// Cancelled sends a Start socket event on RUM through SendRumLogNow; Failed sends an Exception
    /// in-app trace on RUM through SendRumLog. Both pass true as the final argument.
    /// </summary>
    public void ReportNewWindow()
    {
        StepStatus eventState = EventState;
        if (eventState != StepStatus.Cancelled)
        {
            if (eventState != StepStatus.Failed)
            {
                return;
            }
        }
        else
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.RUM, ProjectExtensions.ToRequestType(_mode), StepStatus.Start).AddData("-new-window ", ResultObj).AddJsonToken("", Flags), true);
            return;
        }
        ProjectExtensions.SendRumLog(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.RUM, ProjectExtensions.ToRequestType(_mode), StepStatus.Exception).AddData("msg_no_table_list", ResultObj).AddJsonToken("application/vnd.oasis.opendocument.text", Flags), true);
    }

    /// <summary>
    /// Cancelled logs a TimedOut socket event on TEST_VA; Retried logs a Start in-app trace on
    /// GOOGLE.
    /// </summary>
    public void ReportPermanentLabel()
    {
        switch (EventState)
        {
            case StepStatus.Cancelled:
                ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.TEST_VA, ProjectExtensions.ToRequestType(_mode), StepStatus.TimedOut).AddData("label_permanent", ResultObj).AddJsonToken("ON", Flags), false);
                break;

            case StepStatus.Retried:
                ProjectExtensions.SendRumLog(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.GOOGLE, ProjectExtensions.ToRequestType(_mode), StepStatus.Start).AddData("is_on", ResultObj).AddJsonToken("vm", Flags), true);
                break;
        }
    }

    /// <summary>
    /// Retried is checked first and logs a Failed in-app trace; None logs an Exception socket
    /// event. Both use TEST_VA_SYS and pass false.
    /// </summary>
    public void ReportDisconnected()
    {
        StepStatus eventState = EventState;
        if (eventState != StepStatus.Retried)
        {
            if (eventState != StepStatus.None)
            {
                return;
            }
        }
        else
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.TEST_VA_SYS, ProjectExtensions.ToRequestType(_mode), StepStatus.Failed).AddData("play_tour", ResultObj).AddJsonToken("OnDisConnected", Flags), false);
            return;
        }
        ProjectExtensions.SendRumLog(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.TEST_VA_SYS, ProjectExtensions.ToRequestType(_mode), StepStatus.Exception).AddData("multiDay", ResultObj).AddJsonToken("label_draw_value_ds", Flags), false);
    }

    /// <summary>
    /// Failed produces a Retried in-app trace on TEST_FF_SYS via SendRumLogNow; Succeeded produces
    /// a Succeeded socket event on TEST_VA_SYS via SendRumLog.
    /// </summary>
    public void ReportFileExists()
    {
        StepStatus eventState = EventState;
        if (eventState != StepStatus.Failed)
        {
            if (eventState != StepStatus.Succeeded)
            {
                return;
            }
        }
        else
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.TEST_FF_SYS, ProjectExtensions.ToRequestType(_mode), StepStatus.Retried).AddData(".thn", ResultObj).AddJsonToken(".3gp2", Flags), false);
            return;
        }
        ProjectExtensions.SendRumLog(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.TEST_VA_SYS, ProjectExtensions.ToRequestType(_mode), StepStatus.Succeeded).AddData(" has existed!", ResultObj).AddJsonToken(".rat", Flags), true);
    }

    /// <summary>
    /// None sends an Exception socket event on TEST_FF_SYS; Succeeded sends a TimedOut in-app trace
    /// on TEST_VA_SYS.
    /// </summary>
    public void ReportMessage()
    {
        switch (EventState)
        {
            case StepStatus.None:
                ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.TEST_FF_SYS, ProjectExtensions.ToRequestType(_mode), StepStatus.Exception).AddData("message", ResultObj).AddJsonToken("v", Flags), false);
                break;

            case StepStatus.Succeeded:
                ProjectExtensions.SendRumLog(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.TEST_VA_SYS, ProjectExtensions.ToRequestType(_mode), StepStatus.TimedOut).AddData("show_data", ResultObj).AddJsonToken("view_model_", Flags), true);
                break;
        }
    }

    /// <summary>
    /// None sends a Cancelled in-app trace on GOOGLE through SendRumLogNow with true; Succeeded
    /// sends a Succeeded socket event on Main through SendRumLog with false.
    /// </summary>
    public void ReportAudioSd()
    {
        switch (EventState)
        {
            case StepStatus.None:
                ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.GOOGLE, ProjectExtensions.ToRequestType(_mode), StepStatus.Cancelled).AddData("audio/x-sd2", ResultObj).AddJsonToken("{0} {1}", Flags), true);
                break;

            case StepStatus.Succeeded:
                ProjectExtensions.SendRumLog(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.Main, ProjectExtensions.ToRequestType(_mode), StepStatus.Succeeded).AddData("MemberShip_version", ResultObj).AddJsonToken("", Flags), false);
                break;
        }
    }

    /// <summary>
    /// The command is the only input stored per instance; the state, result object and flags are
    /// read from the base class when each report runs.
    /// </summary>
    public RumEventReporter(SocketCommand command)
    {
        _mode = command;
    }

    /// <summary>
    /// Both comparisons test Start. Start takes the else branch and sends a Failed socket event on
    /// TEST_VA_SYS through SendRumLogNow, and every other state returns at the inner check without
    /// logging.
    /// </summary>
    public void ReportDrawValue()
    {
        StepStatus eventState = EventState;
        if (eventState != StepStatus.Start)
        {
            if (eventState != StepStatus.Start)
            {
                return;
            }
        }
        else
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.TEST_VA_SYS, ProjectExtensions.ToRequestType(_mode), StepStatus.Failed).AddData("#000000FF", ResultObj).AddJsonToken("Release", Flags), false);
            return;
        }
        ProjectExtensions.SendRumLog(RumLogData.CreateInAppTraceLog(NetworkDefinitions.NetworkChannel.GOOGLE, ProjectExtensions.ToRequestType(_mode), StepStatus.Cancelled).AddData("label_draw_value_lw", ResultObj).AddJsonToken("", Flags), false);
    }
}
