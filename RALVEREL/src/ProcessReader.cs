/*
 * Each Create…Profile method reads the process command-line arguments and first tries one
 * PayloadInfo parser, then GameProcessLaunchInfo.TryParseArguments. It wraps whichever result
 * succeeds in an ArgumentMessage tagged with a PlayMode and a SceneKind, and throws if neither
 * parser accepts the arguments. The methods differ only in which PayloadInfo parser they try and
 * which mode and scene each branch returns. No state is kept between calls; every method reads the
 * arguments again. Execute is the only entry point that chooses a profile by itself.
 */
#define RALVEREL_ANALYTICS

using System;
using System.Linq;
using UnityEngine;

public class ProcessReader
{
    /// <summary>
    /// The Windows player's profile: the lobby with the launcher's six arguments, a table with the
    /// line ClubGameLauncher builds.
    /// </summary>
    public IProcessHandle Execute()
    {
        // Execute always delegates to the PC profile, so the other Create methods take effect only
        // when a caller invokes them directly.
        return CreatePcProfile();
    }

    public IProcessHandle CreateLauncherProfile()
    {
        // Environment.GetCommandLineArgs includes the executable name as the first element, and
        // both parsers receive that full array.
        var args = Environment.GetCommandLineArgs();
        if (args == null)
            throw new Exception("lable_hh_action_insurance_accepted");

        // The PayloadInfo parser runs first, so arguments that both parsers would accept always
        // take the payload branch.
        if (PayloadInfo.TryParseSixArgsLast(args, out var param))
        {
            Debug.Log("launcher");
            // The payload branch uses Multi play on the Main scene, while the launch-info fallback
            // below switches to Single play on the Launcher scene.
            return new ArgumentMessage(param, PlayMode.Multi, SceneKind.Main);
        }
        else if (GameProcessLaunchInfo.TryParseArguments(args, out var launchInfo, out var pc_cafeId, out var pc_gameId, out var pc_gamePage))
        {
            Debug.Log("-201003");
            return new ArgumentMessage(launchInfo, pc_cafeId, pc_gameId, pc_gamePage, PlayMode.Single, SceneKind.Launcher);
        }
        else
            throw new Exception("");
    }

    /// <summary>
    /// The PC profile uses TryParseSixArgs, whereas the launcher and confirm profiles use
    /// TryParseSixArgsLast and the fallback profile uses TryParseSixArgsFirst.
    /// </summary>
    public IProcessHandle CreatePcProfile()
    {
        var args = Environment.GetCommandLineArgs();
        if (args == null)
            throw new Exception("CommandLineArgs are null");

        if (PayloadInfo.TryParseSixArgs(args, out var param))
        {
            Debug.Log("PC_MC");
            return new ArgumentMessage(param, PlayMode.Multi, SceneKind.Main);
        }
        else if (GameProcessLaunchInfo.TryParseArguments(args, out var launchInfo, out var pc_cafeId, out var pc_gameId, out var pc_gamePage))
        {
            Debug.Log("PC_GC");
            // Unlike the launcher profile, both branches here stay in Multi mode, and the
            // launch-info branch opens the Game scene.
            return new ArgumentMessage(launchInfo, pc_cafeId, pc_gameId, pc_gamePage, PlayMode.Multi, SceneKind.Game);
        }
        else
            throw new Exception("Invalid CommandLineArgs Detected");
    }

    /// <summary>
    /// The confirm profile parses the same way as the launcher profile and differs only in the
    /// fallback branch, which opens the Lobby scene.
    /// </summary>
    public IProcessHandle CreateConfirmProfile()
    {
        var args = Environment.GetCommandLineArgs();
        if (args == null)
            throw new Exception("Pot");

        if (PayloadInfo.TryParseSixArgsLast(args, out var param))
        {
            Debug.Log("btn_confirm");
            return new ArgumentMessage(param, PlayMode.Multi, SceneKind.Main);
        }
        else if (GameProcessLaunchInfo.TryParseArguments(args, out var launchInfo, out var pc_cafeId, out var pc_gameId, out var pc_gamePage))
        {
            Debug.Log("_");
            return new ArgumentMessage(launchInfo, pc_cafeId, pc_gameId, pc_gamePage, PlayMode.Single, SceneKind.Lobby);
        }
        else
            throw new Exception(".etl");
    }

    /// <summary>
    /// In the test profile, both branches return Single mode with an Undefined scene, so the only
    /// difference between them is the payload type.
    /// </summary>
    public IProcessHandle CreateTestProfile()
    {
        var args = Environment.GetCommandLineArgs();
        if (args == null)
            throw new Exception("application/x-ms-application");

        if (PayloadInfo.TryParseNoArgs(args, out var param))
        {
            Debug.Log("Test/popup_instantiate_fullscreen_CardChecker");
            return new ArgumentMessage(param, PlayMode.Single, SceneKind.Undefined);
        }
        else if (GameProcessLaunchInfo.TryParseArguments(args, out var launchInfo, out var pc_cafeId, out var pc_gameId, out var pc_gamePage))
        {
            Debug.Log("#000000FF");
            return new ArgumentMessage(launchInfo, pc_cafeId, pc_gameId, pc_gamePage, PlayMode.Single, SceneKind.Undefined);
        }
        else
            throw new Exception("app_version");
    }

    /// <summary>
    /// The up profile accepts five arguments through TryParseFiveArgsAlt, and its fallback opens
    /// the Tournament scene in Single mode.
    /// </summary>
    public IProcessHandle CreateUpProfile()
    {
        var args = Environment.GetCommandLineArgs();
        if (args == null)
            throw new Exception("vm");

        if (PayloadInfo.TryParseFiveArgsAlt(args, out var param))
        {
            Debug.Log("up");
            return new ArgumentMessage(param, PlayMode.Multi, SceneKind.Main);
        }
        else if (GameProcessLaunchInfo.TryParseArguments(args, out var launchInfo, out var pc_cafeId, out var pc_gameId, out var pc_gamePage))
        {
            Debug.Log("H");
            return new ArgumentMessage(launchInfo, pc_cafeId, pc_gameId, pc_gamePage, PlayMode.Single, SceneKind.Tournament);
        }
        else
            throw new Exception("Message");
    }

    /// <summary>
    /// The tour and color profiles share the TryParseNotEight parser. Their only difference is that
    /// the tour fallback uses Single mode and the color fallback uses Multi.
    /// </summary>
    public IProcessHandle CreateTourProfile()
    {
        var args = Environment.GetCommandLineArgs();
        if (args == null)
            throw new Exception("");

        if (PayloadInfo.TryParseNotEight(args, out var param))
        {
            Debug.Log("tour_no");
            return new ArgumentMessage(param, PlayMode.Single, SceneKind.Undefined);
        }
        else if (GameProcessLaunchInfo.TryParseArguments(args, out var launchInfo, out var pc_cafeId, out var pc_gameId, out var pc_gamePage))
        {
            Debug.Log("label_union_member_balance");
            return new ArgumentMessage(launchInfo, pc_cafeId, pc_gameId, pc_gamePage, PlayMode.Single, SceneKind.Tournament);
        }
        else
            throw new Exception("Failed to TryCompressLogs. ec:");
    }

    /// <summary>
    /// The club profile uses TryParseFiveArgs. Unlike most profiles, it returns Single mode even on
    /// the payload branch, and its fallback opens the Club scene.
    /// </summary>
    public IProcessHandle CreateClubProfile()
    {
        var args = Environment.GetCommandLineArgs();
        if (args == null)
            throw new Exception("Club/popup_instantiate_layer_Change_Name_Logo_Cover");

        if (PayloadInfo.TryParseFiveArgs(args, out var param))
        {
            Debug.Log("vm");
            return new ArgumentMessage(param, PlayMode.Single, SceneKind.Main);
        }
        else if (GameProcessLaunchInfo.TryParseArguments(args, out var launchInfo, out var pc_cafeId, out var pc_gameId, out var pc_gamePage))
        {
            Debug.Log(".fsx");
            return new ArgumentMessage(launchInfo, pc_cafeId, pc_gameId, pc_gamePage, PlayMode.Single, SceneKind.Club);
        }
        else
            throw new Exception("msg_multi_day_mtt_result");
    }

    /// <summary>
    /// The share profile is the only one that needs seven arguments. Both of its branches run in
    /// Multi mode, and the fallback opens the Club scene.
    /// </summary>
    public IProcessHandle CreateShareProfile()
    {
        var args = Environment.GetCommandLineArgs();
        if (args == null)
            throw new Exception("Club Share");

        if (PayloadInfo.TryParseSevenArgs(args, out var param))
        {
            Debug.Log("S");
            return new ArgumentMessage(param, PlayMode.Multi, SceneKind.Main);
        }
        else if (GameProcessLaunchInfo.TryParseArguments(args, out var launchInfo, out var pc_cafeId, out var pc_gameId, out var pc_gamePage))
        {
            Debug.Log("D2");
            return new ArgumentMessage(launchInfo, pc_cafeId, pc_gameId, pc_gamePage, PlayMode.Multi, SceneKind.Club);
        }
        else
            throw new Exception("msg_citizenship_change_complete");
    }

    /// <summary>
    /// In the fallback profile, both branches use Multi mode, but only the payload branch names a
    /// concrete scene (Main).
    /// </summary>
    public IProcessHandle CreateFallbackProfile()
    {
        var args = Environment.GetCommandLineArgs();
        if (args == null)
            throw new Exception(".oxt");

        if (PayloadInfo.TryParseSixArgsFirst(args, out var param))
        {
            Debug.Log("false");
            return new ArgumentMessage(param, PlayMode.Multi, SceneKind.Main);
        }
        else if (GameProcessLaunchInfo.TryParseArguments(args, out var launchInfo, out var pc_cafeId, out var pc_gameId, out var pc_gamePage))
        {
            Debug.Log("-");
            return new ArgumentMessage(launchInfo, pc_cafeId, pc_gameId, pc_gamePage, PlayMode.Multi, SceneKind.Undefined);
        }
        else
            throw new Exception("vm");
    }

    /// <summary>
    /// The newline profile accepts a single argument through TryParseOneArg, returns Single mode on
    /// Main, and falls back to Tournament.
    /// </summary>
    public IProcessHandle CreateNewlineProfile()
    {
        var args = Environment.GetCommandLineArgs();
        if (args == null)
            throw new Exception("D2");

        if (PayloadInfo.TryParseOneArg(args, out var param))
        {
            Debug.Log("\n");
            return new ArgumentMessage(param, PlayMode.Single, SceneKind.Main);
        }
        else if (GameProcessLaunchInfo.TryParseArguments(args, out var launchInfo, out var pc_cafeId, out var pc_gameId, out var pc_gamePage))
        {
            Debug.Log(": ");
            return new ArgumentMessage(launchInfo, pc_cafeId, pc_gameId, pc_gamePage, PlayMode.Single, SceneKind.Tournament);
        }
        else
            throw new Exception("application/octet-stream");
    }

    /// <summary>
    /// The color profile's payload branch mirrors the tour profile, while its launch-info branch
    /// returns Multi instead of Single.
    /// </summary>
    public IProcessHandle CreateColorProfile()
    {
        var args = Environment.GetCommandLineArgs();
        if (args == null)
            throw new Exception("btn_log_out");

        if (PayloadInfo.TryParseNotEight(args, out var param))
        {
            Debug.Log("#F73717");
            return new ArgumentMessage(param, PlayMode.Single, SceneKind.Undefined);
        }
        else if (GameProcessLaunchInfo.TryParseArguments(args, out var launchInfo, out var pc_cafeId, out var pc_gameId, out var pc_gamePage))
        {
            Debug.Log("#000000FF");
            return new ArgumentMessage(launchInfo, pc_cafeId, pc_gameId, pc_gamePage, PlayMode.Multi, SceneKind.Tournament);
        }
        else
            throw new Exception("ggi_ShowHeart");
    }
}
