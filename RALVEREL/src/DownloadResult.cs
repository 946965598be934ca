using System.Linq;

/// <summary>
/// Outcome of one AssetBundleManager download run: how many bundles of the queue did not succeed.
/// Empty stands for a run that did not start or was stopped.
/// </summary>
public class DownloadResult
{
    public static readonly DownloadResult Empty = new DownloadResult();

    public int FailCount { get; }

    private DownloadResult()
    {
    }

    public DownloadResult(BundleDownloadQueue queue)
    {
        FailCount = queue.All.Count(x => !x.Succeeded);
    }
}
