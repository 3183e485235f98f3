/*
 * One schedule trigger: a start time, hourly, daily, weekly or monthly recurrence settings, and
 * optional start and end dates, each behind its own Enabled flag. CalculateNextExecutionDateTime
 * turns these settings into a DateTime. Save, Load and CopyFrom persist or copy the schedule, and
 * ToReadableString describes it as text.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;


public interface ISchedule
{
  #region Properties
  DateTime StartTime{ get; set; }
  DateTime RunOnceDate{ get; set; }
  int HourlyInterval{ get; set; }
  int DailyInterval{ get; set; }
  int WeeklyInterval{ get; set; }
  /// <summary>
  /// These array properties are get-only, so callers change their elements rather than replace the
  /// arrays.
  /// </summary>
  bool[] WeeklySelectedDays{ get; }
  bool[] MonthlySelectedMonths{ get; }
  /// <summary>
  /// Monthly day numbers are held as a single string rather than as an array.
  /// </summary>
  string MonthlyDayNumbers{ get; set; }
  bool[] MonthlyDayOrders{ get; }
  bool[] MonthlyDayOrdersSelectedDays{ get; }
  bool StartDateEnabled{ get; set; }
  DateTime StartDate{ get; set; }
  bool EndDateEnabled{ get; set; }
  DateTime EndDate{ get; set; }
  #endregion // Properties
  
  #region Methods
  DateTime CalculateNextExecutionDateTime();
  void Save( XmlElement root);
  void Load( XmlElement root);
  void CopyFrom( ISchedule source);
  string ToReadableString();
  #endregion // Methods
}
