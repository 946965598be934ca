// Stand-in for Firebase Dynamic Links (Firebase.DynamicLinks, Firebase.Extensions): no link service is reached here, so short links fail.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Firebase.DynamicLinks
{
    public class DynamicLinkComponents
    {
        public Uri Link { get; }
        public string DomainUriPrefix { get; }

        public DynamicLinkComponents(Uri link, string domainUriPrefix)
        {
            Link = link;
            DomainUriPrefix = domainUriPrefix;
        }
    }

    public class DynamicLinkOptions
    {
    }

    public class ShortDynamicLink
    {
        public Uri Url { get; }
        public IEnumerable<string> Warnings { get; }

        public ShortDynamicLink(Uri url, IEnumerable<string> warnings)
        {
            Url = url;
            Warnings = warnings;
        }
    }

    public class ReceivedDynamicLink
    {
        public Uri Url { get; }

        public ReceivedDynamicLink(Uri url)
        {
            Url = url;
        }
    }

    public class ReceivedDynamicLinkEventArgs : EventArgs
    {
        public ReceivedDynamicLink ReceivedDynamicLink { get; }

        public ReceivedDynamicLinkEventArgs(ReceivedDynamicLink receivedDynamicLink)
        {
            ReceivedDynamicLink = receivedDynamicLink;
        }
    }

    /// <summary>
    /// Firebase's DynamicLinks also has a static DynamicLinkReceived event for links that open the
    /// app. This stub has none, so no link is ever received.
    /// </summary>
    public static class DynamicLinks
    {
        // The short-link service can't be reached from here: the task fails as a failed request would.
        public static Task<ShortDynamicLink> GetShortLinkAsync(DynamicLinkComponents components, DynamicLinkOptions options)
        {
            TaskCompletionSource<ShortDynamicLink> source = new TaskCompletionSource<ShortDynamicLink>();
            source.SetException(new InvalidOperationException("The dynamic link service is not available on this machine."));
            return source.Task;
        }
    }
}

namespace Firebase.Extensions
{
    public static class TaskExtension
    {
        // Runs the continuation on the player loop once the task has ended.
        public static Task<TResult> ContinueWithOnMainThread<T, TResult>(this Task<T> task, Func<Task<T>, TResult> continuation)
        {
            TaskCompletionSource<TResult> source = new TaskCompletionSource<TResult>();
            task.ContinueWith(ended => UnityEngine.StandIn.Player.Post(() =>
            {
                try
                {
                    source.SetResult(continuation(ended));
                }
                catch (Exception e)
                {
                    source.SetException(e);
                }
            }));
            return source.Task;
        }
    }
}
