/*
 * Lets a scene trigger deliberate crashes through Unity's ForcedCrashTester, one public method per
 * crash category, so crash handling can be exercised. The tester is created in Awake.
 */
using UnityEngine;
using UnityEngine.Diagnostics;

public class Test_ForceCrashBehaviour : MonoBehaviour
{
    private ForcedCrashTester _testForceCrash;
    
    public void ForceCrash_AccessViolation()
    {
        _testForceCrash.ForceCrash(ForcedCrashCategory.AccessViolation);
    }
    
    public void ForceCrash_FatalError()
    {
        _testForceCrash.ForceCrash(ForcedCrashCategory.FatalError);
    }
    
    public void ForceCrash_Abort()
    {
        _testForceCrash.ForceCrash(ForcedCrashCategory.Abort);
    }
    
    public void ForceCrash_PureVirtualFunction()
    {
        _testForceCrash.ForceCrash(ForcedCrashCategory.PureVirtualFunction);
    }
    
    public void ForceCrash_MonoAbort()
    {
        _testForceCrash.ForceCrash(ForcedCrashCategory.MonoAbort);
    }
    
    private void Awake()
    {
        // Created here, so calling a crash method before Awake runs hits a null reference instead.
        _testForceCrash = new ForcedCrashTester();
    }
}
