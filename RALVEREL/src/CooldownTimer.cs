using System;
/// <summary>
/// 단방향으로 시간을 측정하며, 처음 틱을 시작을 수동으로 호출한다.
/// <br/>DateTime.Now의 경우 데바이스 시간을 참조하기 때문에 사용하지 않음 , 
/// <br/>대신 DateTime.UTCNow을 사용하되, UTC 형식으로 사용하지 않음
/// </summary>
public class CooldownTimer
{
    /// <summary>
    /// Moment the countdown started; the timer is ready once duration seconds have passed since it.
    /// </summary>
    private DateTime _timeStamp;
    private float _durationSec;
    
    private bool _enabled = true;
    
    /// <summary>
    /// Throws ArgumentException for zero or negative durations. ResettingFirst backdates the stamp
    /// by the duration, so the timer starts out ready.
    /// </summary>
    public CooldownTimer(float duration, bool ResettingFirst = true, bool enabled = true)
    {
	    if (duration <= 0.0f)
		    throw new ArgumentException();

	    _durationSec = duration;
	    _enabled = enabled;

	    if (ResettingFirst)
	    {
		    // Example: with duration 3, the stamp is 3 s in the past, so IsExpired is true at
		    // once.
		    _timeStamp = DateTime.UtcNow.AddSeconds(-(duration));
	    }
	    else
	    {
		    _timeStamp = DateTime.UtcNow;
	    }
    }
    /// <summary>
    /// 타이머 유효여부
    /// </summary>
    public bool enabled { get => _enabled; set => _enabled = value; }
    /// <summary>
    /// 타이머 구동
    /// </summary>
    public void RestartNow()
    {
	    _timeStamp = DateTime.UtcNow;
    }
    /// <summary>
    /// 즉시 시간을 Elapsed 상태로만듬
    /// </summary>
    public void MakeReady()
    {
	    _timeStamp = DateTime.UtcNow.AddSeconds(-(_durationSec));
    }
    /// <summary>
    /// 타이머 비구동 상태에서 바로 Elapsed 수행
    /// </summary>
    public bool IsReadyIfEnabled()
    {
	    // A disabled timer always counts as ready here, while IsExpired returns false when
	    // disabled.
	    if(!_enabled)
		    return true;
	    return DateTime.UtcNow.AddSeconds(-_durationSec) >= _timeStamp;
    }
    
    /// <summary>
    /// 시간 재시작
    /// </summary>
   public void StartNow()
   {
	   _timeStamp = DateTime.UtcNow;
   }
   /// <summary>
   /// 즉시 Elapsed 상태로 변경, 호출시 Enabled를 무시하고 Elapsed 상태가 된다.
   /// </summary>
   public void SetExpired()
   {
	   _timeStamp = DateTime.UtcNow.AddSeconds(-(_durationSec));
   }
   /// <summary>
   /// 단방향 타이머가 Elapsed 할 수 있도록 존재 여부 반환 및 설정
   /// </summary>
   public bool ReadEnabledFlag()
   {
	   return _enabled;
   }
   
   public void WriteEnabledFlag(bool value) => _enabled = value;
    
    /// <summary>
    /// Elapse에 필요한 지정 시간
    /// </summary>
    public double ReadRemainingSeconds()
    {
	    // Negative once elapsed. Example: duration 5, started 7 s ago, gives -2.
	    return (_timeStamp.AddSeconds(_durationSec) - DateTime.UtcNow).TotalSeconds;
    }
    
   public bool IsExpired()
   {
	    if (_enabled)
		    return DateTime.UtcNow.AddSeconds(-_durationSec) >= _timeStamp;
	    return false;
   }
   
   /// <summary>
   /// Sets the timer so that reductionTImeSec seconds remain. Example: duration 10 and argument 3
   /// leave 3 s.
   /// </summary>
   public void ShiftTimestamp(float reductionTImeSec)
   {
	    _timeStamp = DateTime.UtcNow.AddSeconds(-_durationSec + reductionTImeSec);
   }

   /// <summary>
   /// The stamp is not moved, so a shorter duration can make the timer ready at once.
   /// </summary>
   public void SetDuration(float value)
   {
	   _durationSec = value;
   }

   public bool ReadEnabledState() => _enabled;

   public double ReadRemainingDuration()
   {
	   return (_timeStamp.AddSeconds(_durationSec) - DateTime.UtcNow).TotalSeconds;
   }

   public double ReadRemainingTime()
   {
	   return (_timeStamp.AddSeconds(_durationSec) - DateTime.UtcNow).TotalSeconds;
   }

   public double ReadSecondsLeft()
   {
	   return (_timeStamp.AddSeconds(_durationSec) - DateTime.UtcNow).TotalSeconds;
   }

   public double RemainSeconds=> (_timeStamp.AddSeconds(_durationSec) - DateTime.UtcNow).TotalSeconds;

   public void ExpireNow()
   {
	   _timeStamp = DateTime.UtcNow.AddSeconds(-(_durationSec));
   }
}
