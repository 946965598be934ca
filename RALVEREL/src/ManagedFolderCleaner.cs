/*
 * Keeps the app's "avatar" and "club" file folders bounded. It cleans them once when the singleton
 * is constructed, and again whenever a progress tick finds the cooldown timer expired, after which
 * the timer restarts. Each pass trims a folder to its 100 most recently created files. For
 * "avatar" it also keeps only the highest-numbered file for each middle name token. Static helpers
 * replace a file with a byte buffer, either blocking or async, and load an image file into a
 * centred sprite.
 */
using System.IO;
using Cysharp.Threading.Tasks;
using UnityEngine;

public class ManagedFolderCleaner : Singleton2<ManagedFolderCleaner>, IProgressReceiver, IValidatable
{
    private readonly string[] _managedFolderNames = new[]
    {
        "avatar",
        "club"
    };

    /// <summary>
    /// Gates SetProgress. It is built with a period of 86400 and restarted after each pass that
    /// expiry triggers.
    /// </summary>
    private CooldownTimer _dateTimer;

    public ManagedFolderCleaner()
    {
        _dateTimer = new CooldownTimer(86400f, true, true);
        // The first pass runs here, so the folders are trimmed before any SetProgress tick
        // arrives.
        CleanManagedFolders();
    }

    public void SetProgress(float deltaTime)
    {
        // The frame delta is unused; the timer alone decides when a cleaning pass runs.
        if (!this._dateTimer.IsExpired())
        {
            return;
        }

        CleanManagedFolders();
        // The restart comes after the synchronous pass, so the next interval is measured from the
        // end of the cleaning.
        this._dateTimer.RestartNow();
    }

    /// <summary>
    /// 파일의 만료 날짜를 체크하고 삭제되지 않은 파일을 최신순으로 정리합니다.
    /// </summary>
    public static void RemoveOlderDuplicates(string folderPath)
    {
        if (!Directory.Exists(folderPath))
        {
            return;
        }

        // Maps each middle name token to the largest numeric suffix seen so far in this scan.
        var sortedFileDictionary = new System.Collections.Generic.Dictionary<string, int>();

        try
        {
            // DirectoryInfo 생성
            var dirInfo = new DirectoryInfo(folderPath);

            // 폴더 내 모든 파일 가져오기
            var files = dirInfo.GetFiles();

            foreach (var fInfo in files)
            {
                var ext = fInfo.Extension;
                var tokens = System.IO.Path.GetFileNameWithoutExtension(fInfo.Name).Split('_');
                // Only names of the form a_b_n with an integer n take part; any other file is left
                // alone.
                if (tokens.Length == 3 && int.TryParse(tokens[2], out var dayVal))
                {
                    if (sortedFileDictionary.ContainsKey(tokens[1]))
                    {
                        // By default the current file loses. For example, with x_k_5 already
                        // recorded, a later x_k_2 or x_k_5 deletes itself.
                        var removeFileName = System.IO.Path.GetFileNameWithoutExtension(fInfo.Name);
                        if (dayVal > sortedFileDictionary[tokens[1]])
                        {
                            // A larger suffix wins. Seeing x_k_3 then x_k_5 rebuilds x_k_3,
                            // deletes it and records 5. The rebuilt name uses this file's prefix
                            // and extension, so an older file that differs in those is not found
                            // and stays.
                            removeFileName = string.Format("{0}_{1}_{2}", tokens[0], tokens[1], sortedFileDictionary[tokens[1]]);
                            sortedFileDictionary[tokens[1]] = dayVal;
                        }

                        removeFileName = System.IO.Path.Combine(folderPath, removeFileName + ext);

                        if (File.Exists(removeFileName))
                        {
                            File.Delete(removeFileName);
                        }
                    }
                    else
                    {
                        sortedFileDictionary.Add(tokens[1], dayVal);
                    }
                }
            }
        }
        catch (IOException e)
        {
            // An exception ends the whole scan, and files not yet visited are kept.
            Logger.LogError("ManagerDownloadFolder", "An exception occurred:\nError code: " + string.Format("{0}\nMessage: {1}", e.HResult & 0xFFFF, e.Message));
        }
        catch (System.Exception e)
        {
            Logger.LogError("ManagerDownloadFolder.PopupRequested_callback", "Exception : " + e.Message);
        }
    }

    private void CleanManagedFolders()
    {
        for (int i = 0, imax = this._managedFolderNames.Length; i < imax; ++i)
        {
            // Trimming to 100 files runs before duplicate removal, so the count limit is applied
            // first.
            DeleteOldestFilesKeepCount(NumberFormatting.ResolveAppFilePath(this._managedFolderNames[i]), 100);
            if (this._managedFolderNames[i].Equals("avatar"))
            {
                RemoveOlderDuplicates(NumberFormatting.ResolveAppFilePath(this._managedFolderNames[i]));
            }
        }
    }

    /// <summary>
    /// byte배열의 파일을 FullPath경로에 파일을 쓰는 역할을 한다.
    ///
    /// @info: 확장자까지 포함된 전체경로를 전달해야 한다.
    /// </summary>
    /// <param name="fileFullPath"> Path포함 파일 명</param>
    /// <param name="buffer">파일데이터</param>
    /// <param name="bufferSize">파일 데이터길이</param>
    /// <returns>성공여부</returns>
    public static async UniTask<bool> WriteBytesAsyncOne(string fileFullPath, byte[] buffer, int bufferSize)
    {
        try
        {
            var fileFolderName = Path.GetDirectoryName(fileFullPath);
            // Creates any missing parent folder so the FileStream below can open the path.
            if (!Directory.Exists(fileFolderName))
            {
                Directory.CreateDirectory(fileFolderName);
            }

            if (File.Exists(fileFullPath))
            {
                // An existing file is removed first, so the result holds only this buffer's bytes.
                File.Delete(fileFullPath);
            }

            using (var file = new FileStream(fileFullPath, FileMode.Create))
            {
                // Only the first bufferSize bytes of buffer are written. If bufferSize exceeds
                // buffer.Length, WriteAsync throws an ArgumentException, which none of these
                // handlers catch.
                await file.WriteAsync(buffer, 0, bufferSize);
                file.Close();
            }
        }
        catch (System.UnauthorizedAccessException err)
        {
            // Each caught error returns whatever Logger.LogError returns; other exception types
            // propagate to the caller.
            return Logger.LogError("FileIO", "UnauthorizedAccessException : err:" + err.Message + ", fileName:" + fileFullPath);
        }
        catch (FileNotFoundException err)
        {
            return Logger.LogError("FileIO", "FileNotFoundException : err:" + err.Message + ", fileName:" + fileFullPath);
        }
        catch (IOException err)
        {
            return Logger.LogError("FileIO", "IOException : err:" + err.Message + ", fileName:" + fileFullPath);
        }

        return true;
    }

    /// <summary>
    /// 이미지 처리.
    /// </summary>
    public static Sprite LoadSpriteFromPath(string imagePath, int maxSize = 1000, bool markTextureNonReadable = false)
    {
        if (File.Exists(imagePath))
        {
            // maxSize goes to NativeGallery as the size limit for the loaded texture. A null
            // texture gives a null sprite.
            var texture = NativeGallery.LoadImageAtPath(imagePath, maxSize, markTextureNonReadable);
            if (texture == null)
            {
                return null;
            }

            texture.name = imagePath;
            var rect = new Rect(0, 0, texture.width, texture.height);
            // The sprite covers the whole texture, with its pivot at the centre (0.5, 0.5).
            var sprite = Sprite.Create(texture, rect, new Vector2(0.5f, 0.5f));

            return sprite;
        }

        // A missing file returns null without attempting a load.
        return null;
    }

    /// <summary>
    /// byte배열의 파일을 FullPath경로에 파일을 쓰는 역할을 한다.
    ///
    /// @info: 확장자까지 포함된 전체경로를 전달해야 한다.
    /// </summary>
    /// <param name="fileFullPath"> Path포함 파일 명</param>
    /// <param name="buffer">파일데이터</param>
    /// <param name="bufferSize">파일 데이터길이</param>
    /// <returns>성공여부</returns>
    public static bool CreateAndWriteBytes(string fileFullPath, byte[] buffer, int bufferSize)
    {
        try
        {
            var fileFolderName = Path.GetDirectoryName(fileFullPath);
            if (!Directory.Exists(fileFolderName))
            {
                Directory.CreateDirectory(fileFolderName);
            }

            if (File.Exists(fileFullPath))
            {
                File.Delete(fileFullPath);
            }

            using (var file = new FileStream(fileFullPath, FileMode.Create))
            {
                // Does the same steps as WriteBytesAsyncOne, but blocking, with the same error
                // handling and return values.
                file.Write(buffer, 0, bufferSize);
                file.Close();
            }
        }
        catch (System.UnauthorizedAccessException err)
        {
            return Logger.LogError("FileIO", "UnauthorizedAccessException : err:" + err.Message + ", fileName:" + fileFullPath);
        }
        catch (FileNotFoundException err)
        {
            return Logger.LogError("FileIO", "FileNotFoundException : err:" + err.Message + ", fileName:" + fileFullPath);
        }
        catch (IOException err)
        {
            return Logger.LogError("FileIO", "IOException : err:" + err.Message + ", fileName:" + fileFullPath);
        }

        return true;
    }

    /// <summary>
    /// 지정한 폴더를 뒤지고 limitCount 이상의 파일은 먼저 생성된순으로 지워나갑니다.
    /// </summary>
    /// <param name="limitCount">보관할 최신 파일 개수</param>
    public static void DeleteOldestFilesKeepCount(string folderPath, int limitCount = 100)
    {
        if (!Directory.Exists(folderPath))
        {
            return;
        }

        try
        {
            var dirinfo = new DirectoryInfo(folderPath);
            var files = dirinfo.GetFiles();
            // Only top-level files count. With 105 files and limitCount 100, removecnt is 5 and
            // the five earliest-created files are deleted.
            if (limitCount < files.Length)
            {
                var removecnt = files.Length - limitCount;
                // Sorting by ascending CreationTime puts the oldest files at the front of the
                // array.
                System.Array.Sort(files, (x, y) => x.CreationTime.CompareTo(y.CreationTime));

                for (int i = 0; i < removecnt; ++i)
                {
                    // A failure on one file is logged, and the loop moves on to the next file.
                    try
                    {
                        if (files[i].Exists)
                        {
                            files[i].Delete();
                        }
                    }
                    catch (System.Exception e)
                    {
                        Logger.LogError("ManagerDownloadFolder", "1 Exception : " + e.Message);
                    }
                }
            }
        }
        catch (IOException e)
        {
            Logger.LogError("ManagerDownloadFolder", "An exception occurred:\nError code: " + string.Format("{0}\nMessage: {1}", e.HResult & 0xFFFF, e.Message));
        }
        catch (System.Exception e)
        {
            Logger.LogError("ManagerDownloadFolder", "2 Exception : " + e.Message);
        }
    }
}
