using System.Collections.Generic;
using System.Xml;

/// <summary>
/// The schedule triggers of one macro.
/// </summary>
public class TriggerCollection : ITriggerCollection {
    private readonly List<ISchedule> scheduleTriggers = new List<ISchedule>();

    public List<ISchedule> ScheduleTriggers {
        get { return scheduleTriggers; }
    }

    /// <summary>
    /// Writes one "Schedule" child element per schedule, in list order.
    /// </summary>
    public void Save(XmlElement root) {
        foreach (ISchedule schedule in scheduleTriggers) {
            XmlElement element = root.OwnerDocument.CreateElement("Schedule");
            root.AppendChild(element);
            schedule.Save(element);
        }
    }

    /// <summary>
    /// Replaces the list with the schedules read from the "Schedule" child elements.
    /// </summary>
    public void Load(XmlElement root) {
        scheduleTriggers.Clear();

        foreach (XmlNode node in root.ChildNodes) {
            XmlElement element = node as XmlElement;

            if (element != null && element.Name == "Schedule") {
                ScheduleSettings schedule = new ScheduleSettings();
                schedule.Load(element);
                scheduleTriggers.Add(schedule);
            }
        }
    }

    /// <summary>
    /// Replaces the list with copies of the source's schedules, so the two collections share none.
    /// </summary>
    public void CopyFrom(ITriggerCollection source) {
        scheduleTriggers.Clear();

        foreach (ISchedule schedule in source.ScheduleTriggers) {
            ScheduleSettings copy = new ScheduleSettings();
            copy.CopyFrom(schedule);
            scheduleTriggers.Add(copy);
        }
    }
}
