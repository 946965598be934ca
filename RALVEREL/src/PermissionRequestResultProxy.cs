/*
 * Receives permission results from Android code through a Java interface proxy and routes them to
 * C# callbacks. The callbacks given to the constructor are stored in three private events, and
 * null callbacks are skipped. The Granted methods raise the granted callback.
 * NotifyPermissionDenied hands a denial to the "don't ask again" callback when one was supplied,
 * and to the plain denied callback otherwise. The other denied methods always go to the plain
 * denied callback.
 */
using System;
using UnityEngine;

public class PermissionRequestResultProxy : AndroidJavaProxy
{
    private event Action<string> OnPermissionGrantedAction;
    private event Action<string> OnPermissionDeniedAction;
    private event Action<string> OnPermissionDeniedAndDontAskAgainAction;

    public PermissionRequestResultProxy(Action<string> onPermissionGranted, Action<string> onPermissionDenied, Action<string> onPermissionDeniedAndDontAskAgain)
        : base("com.ToolBar.QRReader.UnityAndroidPermissions$IPermissionRequestResult2")
    {
        if (onPermissionGranted != null)
        {
            OnPermissionGrantedAction += onPermissionGranted;
        }
        if (onPermissionDenied != null)
        {
            OnPermissionDeniedAction += onPermissionDenied;
        }
        if (onPermissionDeniedAndDontAskAgain != null)
        {
            OnPermissionDeniedAndDontAskAgainAction += onPermissionDeniedAndDontAskAgain;
        }
    }

    /// <summary>
    /// These three granted methods are identical. With no granted callback they do nothing.
    /// </summary>
    public virtual void NotifyPermissionGranted(string permissionName)
    {
        OnPermissionGrantedAction?.Invoke(permissionName);
    }

    public virtual void RaisePermissionGranted(string permissionName)
    {
        OnPermissionGrantedAction?.Invoke(permissionName);
    }

    public virtual void SignalPermissionGranted(string permissionName)
    {
        OnPermissionGrantedAction?.Invoke(permissionName);
    }

    /// <summary>
    /// A supplied "don't ask again" callback takes every denial reported here. Example: if both
    /// denial callbacks were passed, only the "don't ask again" one runs.
    /// </summary>
    public virtual void NotifyPermissionDenied(string permissionName)
    {
        if (OnPermissionDeniedAndDontAskAgainAction != null)
        {
            OnPermissionDeniedAndDontAskAgainAction.Invoke(permissionName);
            return;
        }
        OnPermissionDeniedAction?.Invoke(permissionName);
    }

    /// <summary>
    /// Both remaining denied methods skip the "don't ask again" check.
    /// </summary>
    public virtual void RaisePermissionDenied(string permissionName)
    {
        OnPermissionDeniedAction?.Invoke(permissionName);
    }

    public virtual void SignalPermissionDenied(string permissionName)
    {
        OnPermissionDeniedAction?.Invoke(permissionName);
    }
}
