using System;
using System.Collections.Generic;

/// <summary>
/// The step loop of a run and the thread's construction.
/// </summary>
internal partial class MacroExecutionThread
{
    private readonly List<IStep> macroSteps;

    /// <summary>
    /// Steps whose "loop again" result is in force, innermost last. When the block below such a
    /// step ends, the run goes back to it.
    /// </summary>
    private readonly Stack<int> loopHeads = new Stack<int>();

    public MacroExecutionThread(IExecutionContext context, List<IStep> macroSteps, IKeyboardState arguments, IMacroDebugger debugHandler, bool isDebugMode)
    {
        this.context = context;
        this.macroSteps = macroSteps;
        this.arguments = arguments;
        this.debugHandler = debugHandler;
        this.debugEventsEnabled = debugHandler != null;
        this.isDebugMode = isDebugMode;
        this.stepCount = macroSteps.Count;
        this.syncRoot = new object();
        this.thread = new System.Threading.Thread(new System.Threading.ThreadStart(RunMacro));
        this.thread.IsBackground = true;
        this.executingThreadId = thread.ManagedThreadId;
    }

    /// <summary>
    /// Runs the steps in order. Each step's result picks the next one; a failed step follows its
    /// failure action. With reportProgress the run's progress goes to the main window.
    /// </summary>
    private void ExecuteSteps(List<IStep> steps, bool reportProgress)
    {
        int index = 0;
        while (index < steps.Count)
        {
            EvaluateSuspendFlag();
            if (context.IsStopExecutionPending || IsStopPending)
            {
                context.LogExecutionEnd("Macro execution stopped.");
                return;
            }

            IStep step = steps[index];
            SetCurrentStep(index);
            if (!step.Enabled)
            {
                index = NextIndex(steps, index, index + 1);
                continue;
            }

            if (debugEventsEnabled && !IsUnboundFromDebugger && (step.Breakpoint || (isDebugMode && debugHandler.DebugStepByStep)))
            {
                // The pause is asked for before the debugger hears of it, so a resume from its
                // handler is not lost.
                lock (syncRoot)
                {
                    suspendPending = true;
                }
                debugHandler.OnDebugEvent(new DebugEventArgs(DebugEventArgs.DebugEventType.BreakpointReached, this, index));
                EvaluateSuspendFlag();
                if (IsStopPending)
                {
                    continue;
                }
            }

            if (reportProgress)
            {
                context.UpdateStatusOnMainWindow(step.Title, (100 * index) / steps.Count, false);
            }
            context.LogStepStart("Step " + (index + 1) + " started: " + step.Title + " - " + step.Summary);

            StepResult result;
            try
            {
                // A step that gives no result (the flow steps' block marker) lets the run go on.
                result = step.Execute(context) ?? new StepResult();
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception ex)
            {
                result = new StepResult();
                result.Error = ex;
            }

            if (result.Error != null)
            {
                context.IsLastStepFailed = true;
                context.LogStepFailure("Step " + (index + 1) + " failed: " + step.Title + " - " + result.Error.Message);
                if (step.FailureAction == FailureActionType.GoToStep)
                {
                    index = FindStep(steps, context.Evaluate(step.OnFailureGoto));
                    loopHeads.Clear();
                    continue;
                }
                if (step.FailureAction == FailureActionType.SetVariable)
                {
                    context.SetVariable(step.OnFailureVariableName, context.Evaluate(step.OnFailureVariableValue));
                    // The run goes on as the failed step's result says (a loop step skips its block).
                    index = NextIndex(steps, index, ResultIndex(steps, index, result.ResultCode));
                    continue;
                }
                throw new MacroExecutionException("Step " + (index + 1) + " (" + step.Title + ") failed.", result.Error);
            }

            context.IsLastStepFailed = false;
            context.LogStepSuccess("Step " + (index + 1) + " succeeded: " + step.Title);
            index = NextIndex(steps, index, ResultIndex(steps, index, result.ResultCode));
            if (debugEventsEnabled && !IsUnboundFromDebugger)
            {
                debugHandler.OnDebugEvent(new DebugEventArgs(DebugEventArgs.DebugEventType.StepExecuted, this, index));
            }
        }
        if (reportProgress)
        {
            context.UpdateStatusOnMainWindow("", -1, true);
        }
    }

    private void SetCurrentStep(int index)
    {
        lock (syncRoot)
        {
            currentStepIndex = (uint)index;
        }
        ((MacroExecutionContext)context).CurrentStepIndex = (uint)index;
    }

    /// <summary>
    /// The index a step's result asks for. Redo and DoNotJump mean "loop again": the block of more
    /// indented steps below runs, and the step runs again after it. Proceed goes on, and ends the
    /// loop when the step was looping. JumpIfTrue skips the block. JumpToBackward goes back to the
    /// innermost looping step.
    /// </summary>
    private int ResultIndex(List<IStep> steps, int index, StepResult.OutcomeStatus status)
    {
        bool looping = loopHeads.Count > 0 && loopHeads.Peek() == index;
        switch (status)
        {
            case StepResult.OutcomeStatus.Redo:
            case StepResult.OutcomeStatus.DoNotJump:
                if (!looping)
                {
                    loopHeads.Push(index);
                }
                return index + 1;
            case StepResult.OutcomeStatus.JumpIfTrue:
                if (looping)
                {
                    loopHeads.Pop();
                }
                return BlockEnd(steps, index);
            case StepResult.OutcomeStatus.JumpToBackward:
                return loopHeads.Count > 0 ? loopHeads.Peek() : index + 1;
            default:
                if (looping)
                {
                    loopHeads.Pop();
                    return BlockEnd(steps, index);
                }
                return index + 1;
        }
    }

    /// <summary>
    /// Where the run goes after leaving a step for next: back to the innermost looping step when
    /// next lies past that step's block.
    /// </summary>
    private int NextIndex(List<IStep> steps, int current, int next)
    {
        if (loopHeads.Count > 0 && next > current)
        {
            int head = loopHeads.Peek();
            if (next >= BlockEnd(steps, head))
            {
                return head;
            }
        }
        return next;
    }

    /// <summary>
    /// The index after the block of steps below the step at index: the first later step that is
    /// not indented deeper than it.
    /// </summary>
    private static int BlockEnd(List<IStep> steps, int index)
    {
        int end = index + 1;
        while (end < steps.Count && steps[end].Indent > steps[index].Indent)
        {
            end++;
        }
        return end;
    }

    /// <summary>
    /// The step to go to: its number in the list (from 1), or else its title.
    /// </summary>
    private static int FindStep(List<IStep> steps, string title)
    {
        int number;
        if (int.TryParse(title.Trim(), out number) && number >= 1 && number <= steps.Count)
        {
            return number - 1;
        }
        for (int i = 0; i < steps.Count; i++)
        {
            if (steps[i].Title.Equals(title, StringComparison.CurrentCultureIgnoreCase))
            {
                return i;
            }
        }
        throw new MacroExecutionException("The step '" + title + "' to go to was not found.", null);
    }
}
