/*
 * Keeps a title/content pair in observable properties, and manages a text log kept as two files
 * under the app's persistent data folder. Initialize runs once and sets the current and
 * previous-run log paths, then prepares the files with calls on TextFileWriter. WriteLog appends
 * only while setup has not failed. TryCompressLogs zips both files and hands the zip back as an
 * in-memory stream, but only after Initialize has set a path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class TitledContentModel : Loxodon.Framework.Observables.ObservableObject
{
    public readonly RALVEREL.ObsProperty<string> Title = new RALVEREL.ObsProperty<string>();
    public readonly RALVEREL.ObsProperty<string> Content = new RALVEREL.ObsProperty<string>();

    public TitledContentModel( string title, string content )
    {
        Title.Value = title;
        Content.Value = content;
    }
}

public static class LogWriter
{
    private static readonly TextFileWriter _log = new TextFileWriter();
    private static readonly TextFileWriter _logPrev = new TextFileWriter();

    private static bool _initialized = false;
    private static bool _exceptionCaught = false;

    /// <summary>
    /// Once Initialize has caught an exception, every later line is dropped for the rest of the
    /// run.
    /// </summary>
    public static void WriteLog( string str )
    {
        if ( !_exceptionCaught )
        {
            _log.AppendLine( str );
        }
    }

    /// <summary>
    /// Returns false with a null stream when no log path is set, which happens before Initialize or
    /// after its early return for GcIndex -1. The zip is written beside the log as "&lt;log
    /// path&gt;.zip". CopyTo leaves the MemoryStream positioned at its end, so a caller must rewind
    /// it before reading.
    /// </summary>
    public static bool TryCompressLogs( out MemoryStream outputFileData )
    {
        outputFileData = null;

        if ( string.IsNullOrWhiteSpace( _log.Path ) )
        {
            return false;
        }

        var tmpZipPath = _log.Path + ".zip";

        try
        {
            // The previous-run file is listed first and the current file second.
            List<string> list = new List<string> {
                _logPrev.Path,
                _log.Path
            };

            if ( FileZipper.CreateZipArchive( list.ToArray(), tmpZipPath ) )
            {
                FileInfo fileInfo = new FileInfo( tmpZipPath );

                if ( fileInfo.Exists )
                {
                    using ( FileStream fileStream = File.Open( tmpZipPath, FileMode.Open ) )
                    {
                        outputFileData = new MemoryStream();
                        fileStream.CopyTo( outputFileData );
                    }

                    return true;
                }
            }
        }
        catch ( Exception e )
        {
            Logger.LogError( "LogWriter", $"Failed to TryCompressLogs. ec:{e.Message}" );
        }

        return false;
    }

    public static void Initialize()
    {
        if ( _initialized )
        {
            return;
        }

        // The flag is set before the try, so an early return or a failure is not retried on a
        // later call.
        _initialized = true;

        try
        {
            var logFolder = Application.persistentDataPath + "/Log";

            if ( !Directory.Exists( logFolder ) )
            {
                Directory.CreateDirectory( logFolder );
            }

            var gcIndexStr = string.Empty;

            // In the game process, GcIndex 3 yields "AlraNoLog_3.txt" and "prevAlraNoLog_3.txt".
            // Outside it the suffix is empty. GcIndex -1 returns with no paths set.
            if ( AppEnvironment.IsGameProcess() )
            {
                if ( AppEnvironment.GcIndex == -1 )
                {
                    return;
                }

                gcIndexStr = "_" + AppEnvironment.GcIndex.ToString();
            }

            _logPrev.Initialize( logFolder + $"/prevAlraNoLog{gcIndexStr}.txt", System.Text.Encoding.Unicode );
            // The previous-run file is deleted before the current log is moved onto its path.
            _logPrev.DeleteFile();

            _log.Initialize( logFolder + $"/AlraNoLog{gcIndexStr}.txt", System.Text.Encoding.Unicode );
            _log.MoveFile( _logPrev.Path );
        }
        catch
        {
            // Any failure here turns WriteLog into a no-op for the rest of the run.
            _exceptionCaught = true;
        }
    }
}

public class LogMarker { }
