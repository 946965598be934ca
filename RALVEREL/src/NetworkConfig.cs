/// <summary>
/// Shared network constants: a 100 ms delay, plus a try count and timeout for each request kind;
/// lobby and club requests allow 2 tries at 60 s, long requests 4 tries at 20 s.
/// </summary>
public static class NetworkConfig
{
    public const int DelayMilliSeconds = 100;

    public static class LobbyRequestConfig
    {
        public const int MaxRequestTryCount = 2;
        public const int TimeoutSec = 60;
    }

    public static class ClubRequestConfig
    {
        public const int MaxRequestTryCount = 2;
        public const int TimeoutSec = 60;
    }

    public static class LongRequestConfig
    {
        public const int MaxRequestTryCount = 4;
        public const int TimeoutSec = 20;
    }
}
