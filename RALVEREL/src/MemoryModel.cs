/*
 * Tracks memory for a log reporter. It sums the usage reported by the given monitors, samples the
 * managed heap size in megabytes, and checks the monitor total against the configured maximum.
 */
using UnityEngine;
using UnityLogsViewer;

public class MemoryModel
{
    private ReporterSetting _setting;

    public float GcTotalMemory { get; private set; }
    public float TotalMemUsage
    {
        get
        {
            float total = 0f;
            
            var arys = _memoryUsages;

            for (int i = 0; i < arys.Length; i++)
            {
                total += arys[i].MemoryUsage;
            }

            return total;
        }
    }

    public MemoryModel(ReporterSetting setting, params IMemoryMonitor[] usageChecks)
    {
        _setting = setting;
        _memoryUsages = usageChecks;
    }

    private IMemoryMonitor[] _memoryUsages;

    public void SampleGcTotalMemory()
    {
        // Dividing bytes by 1024 twice gives megabytes; false means no collection is forced before
        // measuring.
        GcTotalMemory = System.GC.GetTotalMemory(false) / 1024f / 1024f;
    }

    public bool IsTotalMemoryOverLimit() => TotalMemUsage > _setting.MaxMemorySize;
}
