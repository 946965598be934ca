/*
 * Builds and parses the command line that starts a separate game process for a Holdem or
 * SlotCasino table. BuildCommandLine writes a category code, userNo, gpsIP, a handle, a process id
 * and the table fields, followed by Unity screen switches. TryParseArguments reads that layout
 * back from the launched process's argument array and checks its exact length for each category.
 * It then wraps the results in an instance, whose only constructor is private.
 */
using System;
using UnityEngine;

/// <summary>
/// Launch arguments of a game process
/// </summary>
public class GameProcessLaunchInfo : ArgumentPayload
{
    /// <summary>
    /// Expected args.Length for Holdem is 19: the 13 tokens BuildCommandLine writes before the
    /// switches, plus 5 switch tokens (-screen-width, width, -screen-height, height, -popupwindow),
    /// plus the entry at args[0] ahead of the category.
    /// </summary>
    private const int PreferredArgumentCountHoldem = 19;
    /// <summary>
    /// Same count for SlotCasino: 9 leading tokens plus 5 switch tokens plus args[0] gives 15.
    /// </summary>
    private const int PreferredArgumentCountSlotCasino = 15;

    public readonly GameCategory GameProcessType;
    public readonly int MCProcID;
    public readonly TableCreateData CreateTableData;
    #region static


    public static string BuildCommandLine(long userNo, int gpsIP, int ipcHandle, int mcProcId, TableCreateData createTableData, Vector2 resolution)
    {
        // The first token (100 here, 200 for slots) becomes args[1] on the receiving side, where
        // TryParseArguments casts it to GameCategory to pick the layout.
        if(createTableData is HoldemTableCreateData cgTbInfo)
        {
            return string.Format(
                    "{0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10} {11} {12} -screen-width {13} -screen-height {14} -popupwindow",
                100,
                userNo,
                gpsIP,
                ipcHandle,
                mcProcId,
                cgTbInfo.ClubNo,
                (int)cgTbInfo.SiNo,
                cgTbInfo.GsNo,
            cgTbInfo.TourNo,
                cgTbInfo.TableNo,
                cgTbInfo.MaxSeat,
                cgTbInfo.IsFinalTable ? 1 : 0,
                (int)cgTbInfo.BountyType,
                    resolution.x,
                    resolution.y);
        }
        else if(createTableData is RALVEREL.SlotCasinoTableCreateData slotTbInfo)
        {
            // Name and LaunchUrl are quoted so that a value containing spaces stays a single
            // argument and the 15-entry count still holds.
            return string.Format(
                "{0} {1} {2} {3} {4} {5} {6} \"{7}\" \"{8}\" -screen-width {9} -screen-height {10} -popupwindow",
                200,
                userNo,
                gpsIP,
                ipcHandle,
                mcProcId,
                (int)slotTbInfo.GameType,
                slotTbInfo.Id,
                slotTbInfo.Name,
                slotTbInfo.LaunchUrl,
                resolution.x,
                resolution.y);
        }
        // Any other TableCreateData subtype, or null (type patterns never match null), yields an
        // empty command line.
        return string.Empty;
    }
    #endregion

    /// <summary>
    /// Private, so instances come only from TryParseArguments.
    /// </summary>
    private GameProcessLaunchInfo(GameCategory gamePType, int mcProcessID, TableCreateData createTableData)
    {
        GameProcessType = gamePType;
        MCProcID = mcProcessID;
        CreateTableData = createTableData;
    }

    /// <summary>
    /// Process Argument parsing & GameProcessLaunchInfo 생성
    /// </summary>
    /// <param name="args">infos</param>
    /// <param name="ipcEventArgs">GameProcessLaunchInfo instance</param>
    /// <param name="userNo">output userNo</param>
    /// <param name="gpsIP">output login ip(GPS server connection)</param>
    /// <param name="loginResult">output login result</param>
    /// <returns>is valid</returns>
    public static bool TryParseArguments(string[] args
                        , out GameProcessLaunchInfo ipcEventArgs
                        , out long userNo
                        , out int gpsIP
                        , out int loginResult
                        )
    {
        // The outs get sentinel values first because each early return below must still have
        // assigned them.
        userNo = -1;
        gpsIP = -1;
        loginResult = -1;
        ipcEventArgs = null;
        Debug.Log(string.Join(", ", args));
        if(args.Length < 2) return false;

        // This conversion is outside any try, so a non-numeric args[1] throws to the caller
        // instead of returning false.
        GameCategory gameProcessType = (GameCategory)Convert.ToInt32(args[1]);

        switch (gameProcessType)
        {
            case GameCategory.Holdem:
                {
                    // The length must match exactly, so an extra or missing token fails before any
                    // field is read.
                    if (GameProcessLaunchInfo.PreferredArgumentCountHoldem != args.Length) return false;
                    try
                    {
                        userNo = Convert.ToInt64(args[2]);
                        gpsIP = Convert.ToInt32(args[3]);
                        loginResult = Convert.ToInt32(args[4]);
                        int mcProcIndex = Convert.ToInt32(args[5]);
                        // Indexes 2 to 5 hold the fixed header fields, so the table data reads its
                        // own fields starting at index 6.
                        ipcEventArgs = new GameProcessLaunchInfo(gameProcessType, mcProcIndex, new HoldemTableCreateData(args, 6));
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e.ToString());
                    }
                }
                break;
            case GameCategory.SlotCasino:
                {
                    if (GameProcessLaunchInfo.PreferredArgumentCountSlotCasino != args.Length) return false;
                    try
                    {
                        userNo = Convert.ToInt64(args[2]);
                        gpsIP = Convert.ToInt32(args[3]);
                        loginResult = Convert.ToInt32(args[4]);
                        int mcProcIndex = Convert.ToInt32(args[5]);
                        ipcEventArgs = new GameProcessLaunchInfo(gameProcessType, mcProcIndex, new RALVEREL.SlotCasinoTableCreateData(args, 6));
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e.ToString());
                    }
                }
                break;
        }

        // Reached after either case, after a logged conversion error and for a category with no
        // case, so true can come back with ipcEventArgs still null.
        return true;
    }
}
