using System;
using System.Collections.Generic;

namespace BriraVik.Macro
{
    partial class MacroTriggerScheduler
    {
        // The schedules of each macro, kept so that a macro's next runs can be worked out after
        // one of its entries has run or was missed. AddScheduleTriggers replaces a macro's list.
        List<KeyValuePair<IMacroUri, List<ISchedule>>> macroSchedules = new List<KeyValuePair<IMacroUri, List<ISchedule>>>();

        private partial class TriggerEntry
        {
            private readonly IMacroUri macroUri;
            private DateTime runTime;

            public TriggerEntry(IMacroUri macroUri, DateTime runTime)
            {
                this.macroUri = macroUri;
                this.runTime = runTime;
            }
        }

        /// <summary>
        /// Called with syncRoot held. Keeps the macro's schedules and adds one entry per schedule
        /// at its next run time.
        /// </summary>
        private void AddScheduleTriggers(List<ISchedule> schedules, IMacroUri macroUri)
        {
            int index = FindSchedules(macroUri);

            if (index >= 0)
            {
                macroSchedules.RemoveAt(index);
            }

            macroSchedules.Add(new KeyValuePair<IMacroUri, List<ISchedule>>(macroUri, schedules));

            foreach (ISchedule schedule in schedules)
            {
                AddEntry(macroUri, schedule.CalculateNextExecutionDateTime());
            }
        }

        /// <summary>
        /// Called by CheckTime with syncRoot held. CheckTime wakes twice in each minute and both
        /// wakes treat the whole minute as due, so the entry is taken out of the list and the
        /// macro's next runs, all after this minute, are put in before the macro starts.
        /// </summary>
        private void RunEntry(TriggerEntry entry)
        {
            Reschedule(entry);

            try
            {
                engine.ExecuteMacro(entry.MacroUri);
            }
            catch (Exception)
            {
                // A macro that cannot start now (already running, removed, or failing to start)
                // must not end the checker thread; its next run is already in the list.
            }
        }

        /// <summary>
        /// Called with syncRoot held, once an entry of the macro has run or was missed at
        /// lastRunTime. Puts each of the macro's schedules in the list at its next run, if that
        /// falls after the minute of lastRunTime and is not listed already.
        /// </summary>
        private void ScheduleNext(IMacroUri macroUri, DateTime lastRunTime)
        {
            int index = FindSchedules(macroUri);

            if (index < 0)
            {
                return;
            }

            DateTime nextMinute = new DateTime(lastRunTime.Year, lastRunTime.Month, lastRunTime.Day, lastRunTime.Hour, lastRunTime.Minute, 0).AddMinutes(1);

            foreach (ISchedule schedule in macroSchedules[index].Value)
            {
                DateTime runTime = schedule.CalculateNextExecutionDateTime();

                if (runTime >= nextMinute)
                {
                    AddEntry(macroUri, runTime);
                }
            }
        }

        /// <summary>
        /// Inserts an entry unless the schedule has no run left (DateTime.MaxValue) or the macro
        /// already has an entry at that time, so two schedules that meet never run the macro twice.
        /// </summary>
        private void AddEntry(IMacroUri macroUri, DateTime runTime)
        {
            if (runTime == DateTime.MaxValue)
            {
                return;
            }

            foreach (TriggerEntry entry in entries)
            {
                if (entry.RunTime == runTime && entry.MacroUri.IsEqualUri(macroUri))
                {
                    return;
                }
            }

            InsertEntry(new TriggerEntry(macroUri, runTime));
        }

        private int FindSchedules(IMacroUri macroUri)
        {
            for (int i = 0; i < macroSchedules.Count; i++)
            {
                if (macroSchedules[i].Key.IsEqualUri(macroUri))
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
