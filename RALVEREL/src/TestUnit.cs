using System;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using RALVEREL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// 테스트 세션 데이터입니다.
/// </summary>
public class TestUnit
{
    /// <summary>
    /// 설정된 마지막 측정 시간 (초)
    /// </summary>
    public float Duration { get; protected set; }

    /// <summary>
    /// 테스트 결과를 받습니다.
    /// </summary>
    public OperationResult2 Result { get; protected set; }

    /// <summary>
    /// 테스트 상태를 받습니다.
    /// </summary>
    public TestState Status { get; protected set; }

    /// <summary>
    /// 속성 값 리스트
    /// </summary>
    public readonly List<Pair<string, JToken>> Properties = new List<Pair<string, JToken>>();
    
    private readonly CooldownTimer _timeoutTimer;
    private float _timestamp;

    /// <summary>
    /// 기본 생성자
    /// </summary>
    /// <param name="timeout">최대 지원 시간 (초)</param>
    public TestUnit(float timeout = 10f)
    {
        // Timeout is in seconds, 10 by default.
        _timeoutTimer = new CooldownTimer(timeout, true, true);
        Result = OperationResult2.None;
        Status = TestState.Ready;
    }

    /// <summary>
    /// 테스트를 중지합니다.
    /// </summary>
    public void Reset()
    {
        Result = OperationResult2.None;
        Status = TestState.Ready;
        _timeoutTimer.RestartNow();
    }

    /// <summary>
    /// 테스트를 시작합니다.
    /// </summary>
    public void Start()
    {
        // Start only works from Ready; after Reset the unit is Stopped and needs ResetAll before
        // it can start again.
        if (Status != TestState.Ready) return;
        Status = TestState.Testing;
        _timestamp = Time.realtimeSinceStartup;
        _timeoutTimer.RestartNow();
    }

    /// <summary>
    /// 속성을 추가합니다.
    /// </summary>
    /// <param name="name">이름</param>
    /// <param name="value">값</param>
    public TestUnit AddTruncatedStringProperty(string name, string value)
    {
        // Only CRLF and LF breaks are removed; a lone CR stays. A null value throws.
        value = value.Replace("\r\n", "\n").Replace("\n", string.Empty);
        // Caps at 2000 characters, e.g. a 2500-character value keeps its first 2000.
        value = value.Length <= 2000 ? value : value.Substring(0, 2000);
        Properties.Add(new Pair<string, JToken>(name, value));
        return this;
    }

    /// <summary>
    /// 속성 실패를 완료합니다.
    /// </summary>
    public TestUnit Fail()
    {
        // Only a running test can finish; Duration is real time since Start and is also recorded
        // as a "Duration" property.
        if (Status != TestState.Testing) return this;

        Status = TestState.Done;
        Result = OperationResult2.Failed;
        Duration = Time.realtimeSinceStartup - _timestamp;
        AddProperty("Duration", Duration);

        return this;
    }

    /// <summary>
    /// 제한 시간이 지났는가?
    /// </summary>
    /// <returns>시간 초과</returns>
    public bool IsTimedOut()
    {
        // Timeouts are reported only while Testing.
        if (Status != TestState.Testing) return false;

        return _timeoutTimer.IsReadyIfEnabled();
    }

    /// <summary>
    /// 타이머가 만료되었는가?
    /// </summary>
    /// <returns>만료</returns>
    public bool IsTimerExpired()
    {
        if (Status != TestState.Testing) return false;

        return _timeoutTimer.IsExpired();
    }

    /// <summary>
    /// 취소되었습니다.
    /// </summary>
    public void Cancel()
    {
        // Cancel applies from any state, even before Start.
        Result = OperationResult2.Canceled;
        Status = TestState.Done;
        _timeoutTimer.RestartNow();
    }

    /// <summary>
    /// 테스트 완료까지 대기합니다.
    /// </summary>
    /// <returns></returns>
    public async UniTask WaitUntilDoneAsync()
    {
        // Polls each frame; a Stopped unit never counts as complete, so this waits until it is
        // cancelled or finishes.
        await UniTask.WaitUntil(IsCompleted);
    }

    /// <summary>
    /// 테스트를 리셋합니다.
    /// </summary>
    public void ResetAll()
    {
        // Unlike Reset, this also clears properties; Duration keeps its last value.
        Properties.Clear();
        Result = OperationResult2.None;
        Status = TestState.Ready;
        _timeoutTimer.RestartNow();
    }

    /// <summary>
    /// 속성을 추가합니다.
    /// </summary>
    /// <param name="name">이름</param>
    /// <param name="value">값</param>
    public TestUnit WithProperty(string name, JToken value)
    {
        Properties.Add(new Pair<string, JToken>(name, value));
        return this;
    }

    /// <summary>
    /// 속성을 추가합니다.
    /// </summary>
    /// <param name="name">이름</param>
    /// <param name="value">값</param>
    public TestUnit AddProperty(string name, JToken value)
    {
        Properties.Add(new Pair<string, JToken>(name, value));
        return this;
    }

    /// <summary>
    /// 속성 성공을 완료합니다.
    /// </summary>
    public TestUnit Succeed()
    {
        if (Status != TestState.Testing) return this;

        Status = TestState.Done;
        Result = OperationResult2.Succeeded;
        Duration = Time.realtimeSinceStartup - _timestamp;
        AddProperty("Duration", Duration);

        return this;
    }

    /// <summary>
    /// 측정 시간을 받습니다.
    /// </summary>
    /// <returns></returns>
    public float GetDuration()
    {
        return Duration;
    }

    /// <summary>
    /// 완료되었는가?
    /// </summary>
    /// <returns>완료</returns>
    public bool IsCompleted()
    {
        // A Canceled result counts as complete even if the status was later changed.
        return Status == TestState.Done || Result == OperationResult2.Canceled;
    }
}
