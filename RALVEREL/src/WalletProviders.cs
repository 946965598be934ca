/// <summary>
/// Groups three empty wallet provider types under one abstract base whose protected constructor
/// allows creation only through subclasses.
/// </summary>
public static class WalletProviders
{
    public abstract class WalletProviderBase
    {
        protected WalletProviderBase()
        {
        }
    }

    public class FirstWalletProvider : WalletProviderBase
    {

    }

    public class SecondWalletProvider : WalletProviderBase
    {

    }

    public class ThirdWalletProvider : WalletProviderBase
    {

    }
}
