/*
 * Singleton holding one StepState that starts at Ready. Every Begin method moves it from Ready to
 * Processing and returns without change from any other state, so only the first such call takes
 * effect. IsInit, IsDone and IsProcessing report the current state.
 */
using Loxodon.Framework.Messaging;
using UnityEngine;

public class StepManager : Singleton2<StepManager>
{
    private enum StepState
    {
        Ready,
        Processing,
        Done,
        Failed
    }


    /// <summary>
    /// Has no initializer, so it holds the default value 0, which is Ready.
    /// </summary>
    private StepState step;
    public bool IsInit => step == StepState.Done;


    public void BeginProcessing()
    {
        // This guard makes the move one-way: from Processing, Done or Failed the method returns
        // without change.
        if (step != StepState.Ready)
            return;

        step = StepState.Processing;
    }

    public void MarkReady()
    {
        if (step != StepState.Ready)
            return;

        step = StepState.Ready;
    }

    public bool IsStateSix() => step == (StepState)6;

    public void BeginProcessingAgain()
    {
        if (step != StepState.Ready)
            return;

        step = StepState.Processing;
    }

    public void MarkReadyAgain()
    {
        if (step != StepState.Ready)
            return;

        step = StepState.Ready;
    }

    public void BeginProcessingOnce()
    {
        if (step != StepState.Ready)
            return;

        step = StepState.Processing;
    }

    public bool IsDone() => step == StepState.Done;

    /// <summary>
    /// Overrides the base Reset with an empty body, so calling it leaves step as it is.
    /// </summary>
    public override void Reset()
    {
    }

    public void BeginProcessingLate()
    {
        if (step != StepState.Ready)
            return;

        step = StepState.Processing;
    }

    public void MarkReadyLate()
    {
        if (step != StepState.Ready)
            return;

        step = StepState.Ready;
    }

    public void BeginProcessingNext()
    {
        if (step != StepState.Ready)
            return;

        step = StepState.Processing;
    }

    public bool IsStateFour() => step == (StepState)4;

    public void MarkReadyNext()
    {
        if (step != StepState.Ready)
            return;

        step = StepState.Ready;
    }

    public void MarkReadyFinal()
    {
        if (step != StepState.Ready)
            return;

        step = StepState.Ready;
    }

    public bool IsStateEight() => step == (StepState)8;

    /// <summary>
    /// True after any Begin method succeeds, since each of them sets Processing.
    /// </summary>
    public bool IsProcessing() => step == StepState.Processing;

    public bool IsStateSixB() => step == (StepState)6;

    public bool IsStateSixC() => step == (StepState)6;
}
