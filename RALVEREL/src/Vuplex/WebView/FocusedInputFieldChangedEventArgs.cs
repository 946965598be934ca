/*
 * Event data naming which kind of input field got focus, with a parser that maps uppercase type
 * names to the enum.
 */
using System;
namespace Vuplex.WebView { public class FocusedInputFieldChangedEventArgs : EventArgs { public readonly FocusedInputFieldType Type; public FocusedInputFieldChangedEventArgs(FocusedInputFieldType type) { Type = type; } 
/// <summary>
/// Any other string, including null or a different case, logs a warning and falls back to None.
/// </summary>
public static FocusedInputFieldType ParseType(string typeString) { switch (typeString) { case "IFRAME": return FocusedInputFieldType.IFrame; case "NONE": return FocusedInputFieldType.None; case "TEXT": return FocusedInputFieldType.Text; default: Vuplex.WebView.Internal.WebViewLogger.LogWarning("Unrecognized FocusedInputFieldType string: " + typeString, true); return FocusedInputFieldType.None; } } } }
