/// <summary>
/// User numbers that stand for an account still being created. A sign-up has no user number yet,
/// so it passes 0, the number an account holds before login; its requests go by the pre-VDB key.
/// </summary>
public static class AccountCreateState
{
    public const long SignUp = 0L;
}
