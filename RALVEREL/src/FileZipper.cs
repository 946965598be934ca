/*
 * Builds a flat zip archive from a list of file paths. CreateZipArchive first makes sure the
 * output folder exists through EnsureDirectory, then removes any earlier archive through
 * DeleteFileIfExsit. After that it copies each existing file into an entry named by its bare file
 * name. Exceptions are caught and logged through Logger and come back as null or false returns
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

public static class FileZipper
{
    /// <summary>
    /// Returns null instead of throwing when the folder cannot be created; an existing folder is
    /// returned as is.
    /// </summary>
    public static DirectoryInfo EnsureDirectory(string directoryPath)
    {
        DirectoryInfo info = null;

        try
        {
            info = Directory.CreateDirectory(directoryPath);
        }
        catch (Exception ex)
        {
            Logger.LogError("FileUtils", $"path:{directoryPath} ec:{ex.Message}");
        }

        return info;
    }

    public static bool CreateZipArchive(string[] fileDirPaths, string outputPath)
    {
        try
        {
            if (fileDirPaths == null)
                return false;

            // A bare file name has an empty directory part, which CreateDirectory rejects, so the
            // call returns false.
            if (EnsureDirectory(Path.GetDirectoryName(outputPath)) == null)
                return false;

            if (!DeleteFileIfExsit(outputPath))
                return false;

            using (FileStream zipToOpen = new FileStream(outputPath, FileMode.Create))
            {
                using (ZipArchive archive = new ZipArchive(zipToOpen, ZipArchiveMode.Create))
                {
                    foreach (string fileDirPath in fileDirPaths)
                    {
                        // Null or empty entries, missing files and directories are skipped
                        // silently; two files with the same name produce two entries with one
                        // name.
                        if (!string.IsNullOrEmpty(fileDirPath) && File.Exists(fileDirPath))
                        {
                            string fileName = Path.GetFileName(fileDirPath);
                            using (Stream writer = archive.CreateEntry(fileName).Open())
                            {
                                using (FileStream reader = File.OpenRead(fileDirPath))
                                {
                                    reader.CopyTo(writer);
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            Logger.LogError("FileUtils", ex.Message);
        }

        return false;
    }

    private static bool DeleteFileIfExsit(string fileDirPath)
    {
        try
        {
            if (!File.Exists(fileDirPath))
                return true;

            File.Delete(fileDirPath);
        }
        catch (Exception ex)
        {
            // The result here is whatever LogError returns, so that value decides whether the
            // caller goes on.
            return Logger.LogError("FileUtils", $"path:{fileDirPath} ec:{ex.Message}");
        }

        return true;
    }
}
