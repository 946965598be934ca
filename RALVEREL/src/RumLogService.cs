using System;
using System.Collections.Generic;
using RALVEREL.Rum;
using Cysharp.Threading.Tasks;
using UnityEngine;

/// <summary>
/// Rum 로그 처리 전담
/// </summary>
public class RumLogService : Singleton2<RumLogService>, IProgressReceiver, IValidatable
{
	/// <summary>
	/// RUM 데이터 최대 보관 개수
	/// </summary>
	private const int MaxCount = 200;
	/// <summary>
	/// 조각로그 최소 저장 개수
	/// </summary>
	private const int MinCount = 200;
	/// <summary>
	/// RUM 1회 송신 개수
	/// </summary>
	private const int SendCount = 100;
	/// <summary>
	/// RUM 송신 쿨타임
	/// </summary>
	private const float SendCoolTime = 5f;
	/// <summary>
	/// RUM 송신 쿨타임 짧은버전
	/// </summary>
	private const float SendCoolTimeShort = 1f;
	/// <summary>
	/// 모델
	/// </summary>
	private ProcessIndexTracker _model;
	/// <summary>
	/// 전송 처리
	/// </summary>
	private LogSender _sender;
	/// <summary>
	/// 코루틴
	/// </summary>
	private Coroutine _coroutine;
	/// <summary>
	/// 로그 수집용 초기화 여부
	/// </summary>
	private bool _initialized;
	/// <summary>
	/// 동작중 여부
	/// </summary>
	private bool _isRunning;

	/// <summary>
	/// 로그 활성화 여부
	/// </summary>
	private bool _enabled = true;

	/// <summary>
	/// 타이머
	/// </summary>
	private CooldownTimer _coolTimer;

	/// <summary>
	/// Rum 데이터
	/// </summary>
	private readonly List<RumLogData> _datas = new List<RumLogData>();

	//----------------------------------------

	/// <summary>
	/// 생성자
	/// </summary>
	public RumLogService()
	{
		_model = new ProcessIndexTracker();
		_sender = new LogSender(_model);
		_coolTimer = new CooldownTimer(SendCoolTime, true, true);
		// The timer starts expired, so the first eligible tick sends at once instead of waiting 5
		// seconds.
		_coolTimer.SetExpired();
	}

	/// <summary>
	/// 로그 저장
	/// </summary>
	/// <param name="logLevel"></param>
	/// <param name="data"></param>
	private void AddLog(LogLevel logLevel, RumLogData data, bool sendImmediately)
	{
		// RUM 가능 판별
		if (data == null)
		{
			return;
		}

		// 공통 데이터 부여
		data.ProcIdx = _model.ProcessIdx.ToString();
		data.LogLevel = logLevel.ToString();
		// Each entry takes the next token, so LogIdx rises in the order entries are added.
		data.LogIdx = _model.LogToken.GetServerTime().ToString();

		// 콘솔 로그 출력
		try
		{
			// Only WARNING and ERROR are echoed to the console; other levels are stored without
			// output. Console failures are caught so logging never throws into the caller.
			switch (logLevel)
			{
				case LogLevel.WARNING:
					Debug.LogWarning($"[{DateTime.Now}] {data.MajorType}_{data.MinorType}_{data.Event}_{data.EventState}\n{data.Data}");
					break;
				case LogLevel.ERROR:
					Debug.LogError($"[{DateTime.Now}] {data.MajorType}_{data.MinorType}_{data.Event}_{data.EventState}\n{data.Data}");
					break;
			}
		}
		catch (Exception ex)
		{
			Debug.LogError(ex);
		}

		// After disposal an entry still gets its common fields and console output, but it is
		// neither queued nor sent.
		if (AppEnvironment.Disposed)
		{
			return;
		}

		// 로그 저장
		if (sendImmediately)
		{
			// The immediate path bypasses the queue and the cooldown. Exceptions thrown
			// synchronously are swallowed, and the async upload result is not observed because of
			// Forget.
			try
			{
				var list = new RumLogBatch();
				list.AddLogsParams(new RumLogData[1] { data });
				LogUploader.UploadAsync(list).Forget();
			}
			catch
			{
				// 무시
			}
		}
		else
		{
			_datas.Add(data);
			// Only the newest 200 entries are kept, and the oldest go first. For example, adding a
			// 201st entry drops index 0.
			while (_datas.Count > MaxCount)
			{
				_datas.RemoveAt(0);
			}
		}
	}

	//----------------------------------------

	/// <summary>
	/// 로그 활성화 여부
	/// </summary>
	public override void Reset()
	{
		base.Reset();
		_enabled = false;
	}

	/// <summary>
	/// 조각로그 저장
	/// </summary>
	public void LogWarning(RumLogData data, bool sendImmediately = false)
	{
		AddLog(LogLevel.WARNING, data, sendImmediately);
	}

	/// <summary>
	/// 조각로그 저장
	/// </summary>
	public void LogCritical(RumLogData data, bool sendImmediately = false)
	{
		AddLog(LogLevel.CRITICAL, data, sendImmediately);
	}

	/// <summary>
	/// 조각로그 저장
	/// </summary>
	public void LogError(RumLogData data, bool sendImmediately = false)
	{
		AddLog(LogLevel.ERROR, data, sendImmediately);
	}

	/// <summary>
	/// 조각로그 저장
	/// </summary>
	public void LogNotice(RumLogData data, bool sendImmediately = false)
	{
		AddLog(LogLevel.NOTICE, data, sendImmediately);
	}

	public void Initialize()
	{
		// Only the first call starts the sender and advances the process index. Later calls do
		// nothing.
		if (_initialized)
		{
			return;
		}
		_initialized = true;
		_sender.Start();
		_model.IncrementRumProcessIndex();
	}

	public void Resume()
	{
		if (_initialized)
		{
			return;
		}
		_initialized = true;
		_sender.Resume();
		_model.IncrementRumProcessIndex();
	}

	public void Restart()
	{
		if (_initialized)
		{
			return;
		}
		_initialized = true;
		_sender.Start();
		_model.IncrementRumProcessIndex();
	}

	public void Shutdown()
	{
		if (_initialized == false)
		{
			return;
		}
		_initialized = false;
		_sender.Stop();
		_model.ResetProcessIndexOnClose();
	}

	/// <summary>
	/// 독립 POST 방식
	/// 작업별로 요청 건건이 POST 요청을 진행함.
	/// </summary>
	/// <param name="deltaTime"></param>
	public void SetProgress(float deltaTime)
	{
		// At most one send runs at a time, and only after the cooldown has expired. deltaTime is
		// not used.
		if (AppEnvironment.Disposed || _enabled == false || _initialized == false || _isRunning || _coolTimer.IsExpired() == false)
		{
			return;
		}
		SendLogsAsync().Forget();
	}

	/// <summary>
	/// 독립 POST 방식
	/// 작업별로 요청 건건이 POST 요청을 진행함.
	/// </summary>
	/// <returns></returns>
	private async UniTaskVoid SendLogsAsync()
	{
		if (_isRunning || AppEnvironment.Disposed)
		{
			return;
		}
		// The flag is set before the first await so a tick on the next frame cannot start a second
		// send.
		_isRunning = true;

		List<RumLogData> list = null;
		// With more than 100 pending, the first 100 are sent and a 1 s cooldown drains the
		// backlog. For example, 250 pending sends 100, then 100 after 1 s, then 50 followed by a 5
		// s wait.
		if (_datas.Count > SendCount)
		{
			list = _datas.GetRange(0, SendCount);
			_datas.RemoveRange(0, SendCount);
			await _sender.SendAsync(list);
			_coolTimer.SetDuration(SendCoolTimeShort);
		}
		else
		{
			// With 100 or fewer pending, everything is sent, even an empty list, and the next send
			// waits 5 s.
			list = _datas.Count == 0 ? new List<RumLogData>() : _datas.GetRange(0, _datas.Count);
			_datas.Clear();
			await _sender.SendAsync(list);
			_coolTimer.SetDuration(SendCoolTime);
		}
		// The cooldown restarts after the await, so it counts from when the send completes, not
		// from when it starts.
		_coolTimer.RestartNow();
		_isRunning = false;
	}

	/// <summary>
	/// 독립 POST 방식
	/// 작업별로 요청 건건이 POST 요청을 진행함.
	/// </summary>
	/// <param name="deltaTime"></param>
	public void TickAndFlush(float deltaTime)
	{
		if (AppEnvironment.Disposed || _enabled == false || _initialized == false || _isRunning || _coolTimer.IsExpired() == false)
		{
			return;
		}
		FlushLogsAsync().Forget();
	}

	/// <summary>
	/// 독립 POST 방식
	/// 작업별로 요청 건건이 POST 요청을 진행함.
	/// </summary>
	/// <returns></returns>
	private async UniTaskVoid FlushLogsAsync()
	{
		if (_isRunning || AppEnvironment.Disposed)
		{
			return;
		}
		_isRunning = true;

		List<RumLogData> list = null;
		if (_datas.Count > SendCount)
		{
			list = _datas.GetRange(0, SendCount);
			_datas.RemoveRange(0, SendCount);
			await _sender.SendAsync(list);
			_coolTimer.SetDuration(SendCoolTimeShort);
		}
		else
		{
			list = _datas.Count == 0 ? new List<RumLogData>() : _datas.GetRange(0, _datas.Count);
			_datas.Clear();
			await _sender.SendAsync(list);
			_coolTimer.SetDuration(SendCoolTime);
		}
		_coolTimer.RestartNow();
		_isRunning = false;
	}

	/// <summary>
	/// 조각로그 저장
	/// </summary>
	public void LogTrace(RumLogData data, bool sendImmediately = false)
	{
		AddLog(LogLevel.NOTICE, data, sendImmediately);
	}

	/// <summary>
	/// 조각로그 저장
	/// </summary>
	public void LogInfo(RumLogData data, bool sendImmediately = false)
	{
		AddLog(LogLevel.INFO, data, sendImmediately);
	}

	/// <summary>
	/// 조각로그 저장
	/// </summary>
	public void LogDebugEvent(RumLogData data, bool sendImmediately = false)
	{
		AddLog(LogLevel.DEBUG, data, sendImmediately);
	}

	/// <summary>
	/// 조각로그 저장
	/// </summary>
	public void LogInformation(RumLogData data, bool sendImmediately = false)
	{
		AddLog(LogLevel.INFO, data, sendImmediately);
	}

	/// <summary>
	/// 조각로그 저장
	/// </summary>
	public void LogDebugSummary(RumLogData data, bool sendImmediately = false)
	{
		AddLog(LogLevel.DEBUG, data, sendImmediately);
	}

	/// <summary>
	/// 조각로그 저장
	/// </summary>
	public void LogDebug(RumLogData data, bool sendImmediately = false)
	{
		AddLog(LogLevel.DEBUG, data, sendImmediately);
	}

	/// <summary>
	/// 조각로그 저장
	/// </summary>
	public void LogVerbose(RumLogData data, bool sendImmediately = false)
	{
		AddLog(LogLevel.NOTICE, data, sendImmediately);
	}

	/// <summary>
	/// 조각로그 저장
	/// </summary>
	public void LogDebugDetail(RumLogData data, bool sendImmediately = false)
	{
		AddLog(LogLevel.DEBUG, data, sendImmediately);
	}

	/// <summary>
	/// 작업 여부
	/// </summary>
	/// <param name="deltaTime"></param>
	public void TickAndFlushRetry(float deltaTime)
	{
		if (AppEnvironment.Disposed || _enabled == false || _initialized == false || _isRunning || _coolTimer.IsExpired() == false)
		{
			return;
		}
		FlushLogsAsync().Forget();
	}

	/// <summary>
	/// 작업 여부
	/// </summary>
	/// <param name="deltaTime"></param>
	public void TickAndFlushAlt(float deltaTime)
	{
		if (AppEnvironment.Disposed || _enabled == false || _initialized == false || _isRunning || _coolTimer.IsExpired() == false)
		{
			return;
		}
		FlushRemainingLogsAsync().Forget();
	}

	/// <summary>
	/// 작업 여부
	/// </summary>
	/// <returns></returns>
	private async UniTaskVoid FlushRemainingLogsAsync()
	{
		if (_isRunning || AppEnvironment.Disposed)
		{
			return;
		}
		_isRunning = true;

		List<RumLogData> list = null;
		if (_datas.Count > SendCount)
		{
			list = _datas.GetRange(0, SendCount);
			_datas.RemoveRange(0, SendCount);
			await _sender.SendAsync(list);
			_coolTimer.SetDuration(SendCoolTimeShort);
		}
		else
		{
			list = _datas.Count == 0 ? new List<RumLogData>() : _datas.GetRange(0, _datas.Count);
			_datas.Clear();
			await _sender.SendAsync(list);
			_coolTimer.SetDuration(SendCoolTime);
		}
		_coolTimer.RestartNow();
		_isRunning = false;
	}
}
