using System;

public class Singleton2<T> : IResettable, IValidatable where T : class
{
    private bool _appTerminated = false;

    //  Lazy를 사용하여 Thread-Safe 보장
    private static Lazy<T> _lazyInstance = new Lazy<T>();



    public static void Preload()
    {
        //  프로퍼티가 아니므로 접근하지 않으면 호출되지 않는 사태가 발생한다.
        _ = _lazyInstance.Value;
    }

    public static void WarmUp()
    {
        //  프로퍼티가 아니므로 접근하지 않으면 호출되지 않는 사태가 발생한다.
        _ = _lazyInstance.Value;
    }

    public Singleton2()
    {
        LifeCycleBridge.Register(this);
    }

    public bool Validate()
    {
        return !_appTerminated;
    }


    //  Instance 프로퍼티
    public static T Instance
    {
        get
        {
            return _lazyInstance.Value;
        }
    }

    public static void Initialize()
    {
        //  프로퍼티가 아니므로 접근하지 않으면 호출되지 않는 사태가 발생한다.
        _ = _lazyInstance.Value;
    }

    /// <summary>
    /// After Reset, Validate returns false for good, since nothing here clears the flag.
    /// </summary>
    public virtual void Reset()
    {
        _appTerminated = true;
    }
}
