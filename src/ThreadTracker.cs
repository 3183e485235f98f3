using System.Collections.Generic;

/// <summary>
/// Tells the macro that started a run when that run has ended.
/// </summary>
internal static class ThreadTracker
{
    private static readonly Dictionary<IMacroThread, IThreadEndedListener> listeners = new Dictionary<IMacroThread, IThreadEndedListener>();

    public static void Track(IMacroThread thread, IThreadEndedListener listener)
    {
        // Tracking a thread again replaces its earlier listener, so each thread has at most one.
        lock (listeners)
        {
            listeners[thread] = listener;
        }
    }

    public static void ThreadEnded(IMacroThread thread)
    {
        IThreadEndedListener listener;
        lock (listeners)
        {
            if (!listeners.TryGetValue(thread, out listener))
            {
                return;
            }
            // The entry is removed before the call, so a thread's listener is told only once.
            listeners.Remove(thread);
        }
        // Called after the lock is released, so a listener never runs while the table is held.
        listener.ThreadEnded(thread);
    }
}
