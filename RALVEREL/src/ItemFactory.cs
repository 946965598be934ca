/*
 * Clears read-only flags and force-deletes directory trees, and grants the built-in Administrators
 * group full control over a directory and all folders beneath it. Granting and clearing both
 * recurse over `GetDirectories`, visiting children before returning to the parent. The permission
 * grant works in two passes: the root is handled directly, then each descendant is reached through
 * a walker that applies a callback.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using UnityEngine;

public static class ItemFactory
{
    public static IntPtr GetNativeHandle(int id)
    {
        return WindowFinder.Instance.FindMainWindow(id);
    }

    /// <summary>
    /// cs코드 직접 파일과 폴더삭제 권한
    /// </summary>
    /// <param name="directory"></param>
    private static void SetAccessControl(this DirectoryInfo directory, Action<DirectoryInfo> action)
    {
        // Only subdirectories reach the callback, never `directory` itself, so callers must handle
        // the root on their own.
        foreach (DirectoryInfo subDirectory in directory.GetDirectories())
        {
            action?.Invoke(subDirectory);
            // Depth-first: the callback runs on a child before its own children are visited.
            SetAccessControl(subDirectory, action);
        }
    }
    private static void FullAccess(this DirectoryInfo directory)
    {
        DirectorySecurity directorySecurity = directory.GetAccessControl();
        if (directorySecurity == null) return;
        FileSystemAccessRule accessRule =
            new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid,
                null), FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
                PropagationFlags.None, AccessControlType.Allow);
        // The rule is merged into the fetched security object and only takes effect when it is
        // written back on the next line.
        directorySecurity.AddAccessRule(accessRule);
        // This resolves to the instance `DirectoryInfo.SetAccessControl(DirectorySecurity)`, not
        // the callback walker of the same name.
        directory.SetAccessControl(directorySecurity);
    }
    public static DirectoryInfo CurrentDirectory => new DirectoryInfo(Environment.CurrentDirectory);
    public static void GrantFullControlRecursive(this DirectoryInfo info)
    {
        info.FullAccess();
        // The lambda argument selects the private walker, which applies `FullAccess` to every
        // descendant folder.
        info.SetAccessControl((di) => di.FullAccess());
    }

    public static void DeleteDirectoryForced(string path)
    {
        DirectoryInfo info = new DirectoryInfo(path);
        // A missing path returns silently instead of throwing.
        if (info.Exists == false)
            return;
        // Read-only entries must be cleared first, or the recursive delete can fail partway.
        Attribute(info);
        info.Delete(true);
    }
    /// <summary>
    /// 윈도우 파일 시스템 권한 Off
    /// </summary>
    /// <param name="directory"></param>
    private static void Attribute(DirectoryInfo directory)
    {
        // Set all attribute
        foreach (DirectoryInfo subDirectory in directory.GetDirectories())
        {
            // The mask removes only the read-only bit, so Directory|ReadOnly becomes Directory and
            // all other flags are kept.
            subDirectory.Attributes = subDirectory.Attributes & ~FileAttributes.ReadOnly;
            Attribute(subDirectory);
        }
        // Set all attribute
        foreach (FileInfo fileInfo in directory.GetFiles())
        {
            fileInfo.Attributes = fileInfo.Attributes & ~FileAttributes.ReadOnly;
        }
        // The root is cleared last, after its contents.
        directory.Attributes = directory.Attributes & ~FileAttributes.ReadOnly;
    }
}
