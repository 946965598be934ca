/*
 * An exception whose message tells why a page failed to load.
 */
namespace Vuplex.WebView
{
    using System;

    public class PageLoadFailedException : Exception
    {
        public PageLoadFailedException(string message) : base(message)
        {
        }
    }
}
