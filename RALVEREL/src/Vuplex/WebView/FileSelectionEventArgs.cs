/*
 * Event data for a web view file selection: the accepted filters, whether several files may be
 * chosen, and callbacks to continue with the chosen files or cancel.
 */
using System;

namespace Vuplex.WebView
{
	public class FileSelectionEventArgs : EventArgs
	{
		public readonly string[] AcceptFilters;
		public readonly bool MultipleAllowed;
		public readonly Action<string[]> Continue;
		public readonly Action Cancel;
	
		public FileSelectionEventArgs(string[] acceptFilters, bool multipleAllowed, Action<string[]> continueCallback, Action cancelCallback)
		{
			AcceptFilters = acceptFilters;
			MultipleAllowed = multipleAllowed;
			Continue = continueCallback;
			Cancel = cancelCallback;
		}
	}
}
