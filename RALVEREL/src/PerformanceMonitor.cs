/*
 * Measures frame rate and keeps a list of performance snapshots. UpdateFrameStats treats each call
 * as one frame to refresh Fps, UpdateFpsText formats Fps to three decimals, and RecordSample
 * copies the current Fps, text, scene index, time and the given memory into a new sample that also
 * becomes Recent.
 */
using System.Collections.Generic;
using UnityEngine;

public class PerformanceMonitor : IMemoryMonitor
{
	private const int RequiredFrames = 10;

	private const float UpdateInterval = 0.25f;

	private int _frames;

	private float _lastUpdate;

	private List<PerformanceStats> _samples = new List<PerformanceStats>();

	private bool _firstTime = true;

	private string _fpsText;

	private float _memoryUsage;

	public int Count => _samples.Count;

	public float Fps { get; private set; }

	public float MemoryUsage
	{
		get
		{
			return _memoryUsage;
		}
		private set
		{
			_memoryUsage = value;
		}
	}

	public PerformanceStats Recent { get; private set; }

	public string FPSText
	{
		get
		{
			return _fpsText;
		}
		private set
		{
			_fpsText = value;
		}
	}

	public PerformanceStats GetSampleAt(int index)
	{
		return _samples[index];
	}

	public void RecordSample(float memory)
	{
		PerformanceStats sample = new PerformanceStats();
		sample.fps = Fps;
		// FPSText is whatever UpdateFpsText last set, so it can lag behind Fps.
		sample.fpsText = FPSText;
		sample.loadedScene = (byte)UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;
		sample.time = Time.realtimeSinceStartup;
		sample.memory = memory;
		_samples.Add(sample);
		Recent = sample;
		// Estimated storage of all samples: sample count times the per-sample limit, divided by
		// 1024 twice.
		MemoryUsage = _samples.Count * PerformanceStats.GetSampleLimit() / 1024f / 1024f;
	}

	public void UpdateFrameStats()
	{
		// The first call only records the start time; after that each call counts a frame, and Fps
		// updates once more than 0.25 s and more than 10 frames have passed, e.g. 30 frames over
		// 0.5 s gives 60.
		if (_firstTime)
		{
			_firstTime = false;
			_lastUpdate = Time.realtimeSinceStartup;
			_frames = 0;
			return;
		}
		_frames++;
		float num = Time.realtimeSinceStartup - _lastUpdate;
		if (!(num <= 0.25f) && _frames > 10)
		{
			Fps = _frames / num;
			_lastUpdate = Time.realtimeSinceStartup;
			_frames = 0;
		}
	}

	public void ResetWithFixedMemory()
	{
		_samples.Clear();
		Recent = null;
		MemoryUsage = 1965f;
	}

	public void ResetSamples()
	{
		_samples.Clear();
		Recent = null;
		MemoryUsage = 0f;
	}

	public void UpdateFpsText()
	{
		FPSText = Fps.ToString("0.000");
	}

	public PerformanceStats GetSampleByIndex(int index)
	{
		return _samples[index];
	}
}
