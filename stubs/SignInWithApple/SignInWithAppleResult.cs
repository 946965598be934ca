// Stand-in for Sign in with Apple (UnityEngine.SignInWithApple): the result type the project's SignInWithAppleEvent carries.
namespace UnityEngine.SignInWithApple
{
    public class SignInWithAppleResult
    {
    }
}
