/*
 * Keeps a time-ordered list of macro schedule triggers and fires those due in the current minute
 * from a background thread. Callers add, replace, delete or clear triggers by macro URI under
 * syncRoot. Start launches the checker thread, which wakes about twice a minute, passes due
 * entries to RunEntry and sends overdue ones through Reschedule to ScheduleNext. Dispose stops the
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace BriraVik.Macro
{
    partial class MacroTriggerScheduler : IMacroTriggerManager
    {
        /// <summary>
        /// InsertEntry keeps this sorted by ascending RunTime, which lets CheckTime stop at the
        /// first entry past the current minute.
        /// </summary>
        LinkedList<TriggerEntry> entries;
        Thread checkerThread;
        IMacroEngine engine;
        bool running = false;
        object syncRoot;
        private partial class TriggerEntry
        {
            public IMacroUri MacroUri { get { return macroUri; } }
            public DateTime RunTime
            {
                get { return runTime; }
                set { runTime = value; }
            }
            public override string ToString()
            {
                return StringDecoder.Decode("ᒼᓌᓑᓎᓍᓞᓕᓎᒉᓏᓘᓛᒉ") + macroUri.ToString() +
                       StringDecoder.Decode("ᒣᒉ") + runTime.ToString();
            }
        }

        /// <summary>
        /// Creates the checker thread but does not start it; as a background thread it will not
        /// keep the process alive.
        /// </summary>
        public MacroTriggerScheduler(IMacroEngine macroEngine)
        {
            syncRoot = new Object();
            engine = macroEngine;
            entries = new LinkedList<TriggerEntry>();
            checkerThread = new Thread(new ThreadStart(CheckLoop));
            checkerThread.IsBackground = true;
        }

        /// <summary>
        /// Call this only once: a Thread can be started a single time, so a second call throws
        /// ThreadStateException.
        /// </summary>
        public void Start()
        {
            running = true;
            checkerThread.Start();
        }

        /// <summary>
        /// Triggers under the old URI are removed before triggers are added under the new one, so a
        /// renamed or moved macro leaves no stale entries; each step takes the lock separately.
        /// </summary>
        public void UpdateMacroTriggers(IMacro macroObject, IMacroUri previousMacroUri)
        {
            DeleteMacroTriggers(previousMacroUri);
            AddNewMacroTriggers(macroObject);
        }

        public void AddNewMacroTriggers(IMacro macroObject)
        {
            IMacroUri macroUri;

            lock (syncRoot)
            {
                // The URI is built from repository, folder and name, the same identity that
                // DeleteMacroTriggers matches with IsEqualUri.
                macroUri = new ResourceLocation(macroObject.Repository, macroObject.Folder, macroObject.Name);
                AddScheduleTriggers(macroObject.GetCloneOfTriggers().ScheduleTriggers.ScheduleTriggers, macroUri);
            }
        }

        public void DeleteMacroTriggers(IMacroUri macroUri)
        {
            LinkedList<TriggerEntry> toRemove;

            lock (syncRoot)
            {
                toRemove = new LinkedList<TriggerEntry>();

                // Matches are gathered first and removed afterwards, because removing from a
                // LinkedList while enumerating it throws InvalidOperationException.
                foreach (TriggerEntry addingEntry in entries)
                {
                    if (addingEntry.MacroUri.IsEqualUri(macroUri))
                    {
                        toRemove.AddLast(addingEntry);
                    }
                }

                foreach (TriggerEntry entry in toRemove)
                {
                    entries.Remove(entry);
                }
            }
        }

        public void Clear()
        {
            lock (syncRoot)
            {
                entries.Clear();
            }
        }

        /// <summary>
        /// Clears running so the loop ends after its current sleep, waits up to two seconds, then
        /// aborts; CheckLoop absorbs the abort with ResetAbort.
        /// </summary>
        public void Dispose()
        {
            running = false;
            if (checkerThread.IsAlive)
            {
                checkerThread.Join(2000);
                checkerThread.Abort();
            }
        }

        /// <summary>
        /// Walks from the head to the first entry whose RunTime is not earlier than the new one and
        /// inserts before it, appending when no such entry exists; a new entry whose time ties
        /// existing ones goes ahead of them. It takes no lock itself.
        /// </summary>
        private void InsertEntry(TriggerEntry y)
        {
            LinkedListNode<TriggerEntry> LLN = null;

            try
            {
                LLN = entries.First;
            }
            catch (InvalidOperationException)
            {
            }

            if (LLN == null)
            {
                entries.AddLast(y);
                return;
            }

            while (LLN != null && LLN.Value.RunTime < y.RunTime)
            {
                LLN = LLN.Next;
            }

            if (LLN == null)
            {
                entries.AddLast(y);
                return;
            }

            entries.AddBefore(LLN, y);
        }

        private void CheckLoop()
        {
            try
            {
                while (running)
                {
                        
                        int sleeptime;
                        // Aims to wake near second 32 or second 2: at second 10 the sleep is (32 -
                        // 10) * 1000 = 22000 ms, and at second 45 it is (62 - 45) * 1000 = 17000
                        // ms.
                        int nowseconds = DateTime.Now.Second;

                        if (nowseconds < 32)
                        {
                            sleeptime = (32 - nowseconds) * 1000;
                        }
                        else
                        {
                            sleeptime = (62 - nowseconds) * 1000;
                        }

                        if (sleeptime < 33000 && sleeptime > 0)
                        {
                            Thread.Sleep(sleeptime);
                        }
                        else
                        {
                            Thread.Sleep(30000);
                        }

                        CheckTime();
                   
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
        }

        private void CheckTime()
        {
            DateTime tmpNow = DateTime.Now;

            DateTime now_from = new DateTime(tmpNow.Year, tmpNow.Month, tmpNow.Day, tmpNow.Hour, tmpNow.Minute, 0, 0);
            DateTime now_till = new DateTime(tmpNow.Year, tmpNow.Month, tmpNow.Day, tmpNow.Hour, tmpNow.Minute, 59, 0);

            LinkedList<TriggerEntry> run = null;
            LinkedList<TriggerEntry> drop = null;


            // Enter a critical section to read and decide which triggers to invoke
            lock (syncRoot)
            {
                foreach (TriggerEntry addingEntry in entries)
                {
                    // Because the list is sorted, the first entry after the window ends the scan.
                    if (addingEntry.RunTime > now_till)
                        break;

                    if (addingEntry.RunTime >= now_from)
                    {
                        // Execute this scheduling entry 
                        if (run == null)
                        {
                            run = new LinkedList<TriggerEntry>();
                        }
                        run.AddLast(addingEntry);
                    }
                    else
                    {
                        // Delete scheduling entry from this list, as its time has passed
                        if (drop == null)
                        {
                            drop = new LinkedList<TriggerEntry>();
                        }
                        drop.AddLast(addingEntry);
                    }
                }

                // Entries are run and rescheduled only after enumeration finishes, because
                // Reschedule removes items from entries; all of this stays inside the lock.
                if (run != null)
                {
                    foreach (TriggerEntry runMacro in run)
                    {
                        RunEntry(runMacro);
                    }
                }

                if (drop != null)
                {
                    foreach (TriggerEntry dropMacro in drop)
                    {
                        Reschedule(dropMacro);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the past entry from entries and calls ScheduleNext with its URI and its old
        /// RunTime.
        /// </summary>
        private void Reschedule(TriggerEntry y)
        {
            entries.Remove(y);
            ScheduleNext(y.MacroUri, y.RunTime);
        }
    }
}
