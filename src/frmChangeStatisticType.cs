/*
 * Converts statistics that count fixed attendance hours into a total-time statistic from a chosen
 * day on. Load lists the eligible statistics and sets the date bounds, and checking items while
 * one is highlighted enables Change. Change clones the highlighted statistic as a new TotalTime
 * statistic and renames the highlighted one with "_old", pointing it at the clone. It then moves
 * the work-time records of every checked statistic, from the chosen day on, to the clone, fixing
 * their HandTime. All of this runs under the write lock inside one transaction, after which the
 * form reloads itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Fentevo.Application.Managers;
using Fentevo.Application.Repositories;
using Fentevo.DAL;
using Fentevo.Domain;
using Fentevo.DomainMaps;
using Fentevo.FentevoLib.Definitions;
using Fentevo.FentevoLib.Utils;

using log4net;

using System.Globalization;

namespace CodeksServiceManager
{
    public partial class frmChangeStatisticType : Form
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(frmChangeStatisticType));

        /// <summary>
        /// Only these two hour-count modes are offered for conversion.
        /// </summary>
        private static readonly HashSet<StatHoursCountType> StatHoursCountTypes = new HashSet<StatHoursCountType>
        {
            StatHoursCountType.FixedAttendance,
            StatHoursCountType.FixedAttendanceWithoutBreak
        };

        private Administrator Administrator;

        public frmChangeStatisticType(Administrator administrator)
        {
            InitializeComponent();
            Administrator = administrator;
        }

        private void frmChangeStatisticType_Load(object sender, EventArgs e)
        {
            clbStatistics.Items.Clear();
            // The write lock is held while the statistics and the lock-month setting are read.
            using (LockManager.Locker.WriteLock())
            {
                List<Statistic> statistics = StatisticMap.SelectAll(false);
                // Aliased, system and "_old" statistics are left out, so a converted statistic no
                // longer appears; items are listed by PrintPosition.
                foreach (Statistic statistic in statistics.Where(s => StatHoursCountTypes.Contains(s.HourCountMode) && s.Alias == StatAliasType.None && !s.isSystem && !s.Name.EndsWith("_old")).OrderBy(s => s.PrintPosition))
                {
                    clbStatistics.Items.Add(statistic);
                }
                // The locked-editing month, e.g. "2010-01", sets the earliest change date so
                // locked months are never rewritten.
                // Parsed as the Windows picker's Text setter does; mono's setter takes only the
                // picker's own display format.
                dtpChangeDate.Value = DateTime.Parse(SettingsRepository.GetSetting("taLockEditingMonth", "2010-01").Value, CultureInfo.CurrentCulture);
                // MinDate follows the locked month, so earlier days cannot be picked; Value is set
                // first, so it never lies below the new minimum.
                dtpChangeDate.MinDate = dtpChangeDate.Value;
            }
            //the lowest possible date is the first day of the current month
            DateTime currentMonthStart = DateTimeUtils.GetFirstDayOfMonth(DateTime.Now);
            // Only the default moves forward: if the locked month is earlier than the current one,
            // Value jumps to the first of the current month, while MinDate still allows picking
            // back to the locked month.
            if (dtpChangeDate.Value < currentMonthStart)
            {
                dtpChangeDate.Value = currentMonthStart;
            }

            // After Clear nothing is highlighted, so the button starts disabled.
            UpdateChangeButton(0);
        }

        private void clbStatistics_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before CheckedItems changes, so the pending change is passed as +1
            // or -1.
            int count = e.NewValue == CheckState.Checked ? 1 : -1;
            UpdateChangeButton(count);
        }

        private void UpdateChangeButton(int count)
        {
            // Needs a highlighted item, which serves as the template for the new statistic, and at
            // least one checked item after the pending change; e.g. unchecking the only checked
            // item gives 1 + (-1) = 0 and disables the button.
            btnChange.Enabled = clbStatistics.SelectedItem != null && clbStatistics.CheckedItems.Count + count > 0;
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            Log.Info("Selected statistic type of " + clbStatistics.SelectedItem + ".");
            // The checked statistics are copied before any database work; their ids select the
            // records to move.
            List<Statistic> checkedItems = new List<Statistic>();
            foreach (Statistic st in clbStatistics.CheckedItems)
            {
                checkedItems.Add(st);
                Log.Info("Changing statistic type of " + st + ".");
            }
            // The transaction opened here is committed only after the work-time update succeeds,
            // and it is rolled back on any exception.
            using (LockManager.Locker.WriteLock())
            using (DBManager.dbHelper.GetConnection())
            using (var trans = DBManager.dbHelper.BeginTransaction())
            {
                try
                {
                    using (var command = DBManager.dbHelper.CreateCommand())
                    {
                        //create new statistic
                        Statistic newStatistic = (Statistic)((Statistic)clbStatistics.SelectedItem).Clone();
                        // Id is cleared before StatisticMap.Insert, and the Id the clone holds
                        // afterwards is used both as AddToStatId and as the statId parameter.
                        newStatistic.Id = 0;
                        // The clone counts total time with no fixed hours and keeps the
                        // highlighted statistic's other settings.
                        newStatistic.HourCountMode = StatHoursCountType.TotalTime;
                        newStatistic.FixedHours = 0;
                        newStatistic.isAskHoursDefaultWO = true;
                        StatisticMap.Insert(newStatistic);
                        //modify to-be-changed-statistic
                        Statistic toBeChanged = (Statistic)clbStatistics.SelectedItem;
                        // The "_old" suffix keeps this statistic out of the list on the next load.
                        toBeChanged.Name += "_old";
                        toBeChanged.Description += " (old)";
                        toBeChanged.Print = 0;
                        // The old statistic stops being printed, exported or shown, and its time
                        // adds into the new one.
                        toBeChanged.AddToStat = true;
                        toBeChanged.AddToStatId = newStatistic.Id;
                        toBeChanged.Export = false;
                        toBeChanged.ShowInOverview = false;
                        toBeChanged.ShowInMenus = false;
                        StatisticMap.Update(toBeChanged);

                        // Progress shows 10 once the statistics are written and 100 after the
                        // record update.
                        pbProgress.Value = 10;
                        // Ids are inlined into the IN list, e.g. ids 3 and 7 give "3, 7"; the new
                        // id and the date go in as parameters.
                        string checkedIds = string.Join(", ", checkedItems.Select(s => s.Id));

                        // Each branch moves StatId to the new statistic and picks HandTime by the
                        // mode of the record's current statistic, touching only records from the
                        // chosen day on.
                        switch (DBManager.ConfiguredDbType)
                        {
                            case SupportedDatabases.SQLite:
                            case SupportedDatabases.PostgreSQL:
                                // For each matching record, HandTime takes the master record's
                                // WorkObligation for the same user and day in Fixed or
                                // FixedAttendance mode, or the statistic's FixedHours in the
                                // without-break modes, and StatId moves to the new statistic.
                                // Like the joins of the other branches, records that have no
                                // master record for their user and day are skipped.
                                command.CommandText =
                                    "UPDATE Worktimes" +
                                    "\nSET StatId = " + DBManager.DbParamChar + "statId," +
                                    "\n    HandTime = (" +
                                    "\n    SELECT" +
                                    "\n        CASE" +
                                    "\n            WHEN s.HourCountMode IN (" + (int)StatHoursCountType.Fixed + ", " + (int)StatHoursCountType.FixedAttendance + ") THEN (" +
                                    "\n                SELECT m.wo" +
                                    "\n                FROM (" +
                                    "\n                    SELECT UserId AS u," +
                                    "\n                           startDay AS d," +
                                    "\n                           WorkObligation AS wo" +
                                    "\n                    FROM Worktimes" +
                                    "\n                    WHERE master = 1" +
                                    "\n                ) m" +
                                    "\n                WHERE m.u = UserId" +
                                    "\n                AND m.d = startDay" +
                                    "\n            )" +
                                    "\n            WHEN s.HourCountMode IN (" + (int)StatHoursCountType.FixedWithoutBreak + ", " + (int)StatHoursCountType.FixedAttendanceWithoutBreak + ") THEN s.FixedHours" +
                                    "\n            ELSE HandTime" +
                                    "\n        END AS HandTime" +
                                    "\n    FROM " + DBManager.IQC + "Statistics" + DBManager.IQC + " s" +
                                    "\n    WHERE s.Id = StatId" +
                                    "\n)" +
                                    "\nWHERE StatId IN (" + checkedIds + ")" +
                                    "\nAND startDay >= " + DBManager.DbParamChar + "startDay" +
                                    "\nAND EXISTS (SELECT 1 FROM Worktimes m WHERE m.UserId = Worktimes.UserId AND m.startDay = Worktimes.startDay AND m.master = 1)";
                                break;

                            case SupportedDatabases.MSSQL:
                                // The inner join on the master record skips records that have no
                                // master row for that day.
                                command.CommandText =
                                    "UPDATE w" +
                                    "\nSET w.StatId = " + DBManager.DbParamChar + "statId," +
                                    "\n    w.HandTime = CASE" +
                                    "\n        WHEN s.HourCountMode IN (" + (int)StatHoursCountType.Fixed + ", " + (int)StatHoursCountType.FixedAttendance + ") THEN m.WorkObligation" +
                                    "\n        WHEN s.HourCountMode IN (" + (int)StatHoursCountType.FixedWithoutBreak + ", " + (int)StatHoursCountType.FixedAttendanceWithoutBreak + ") THEN s.FixedHours" +
                                    "\n        ELSE w.HandTime" +
                                    "\n    END" +
                                    "\nFROM Worktimes w" +
                                    "\nJOIN Worktimes m" +
                                    "\n    ON m.UserId = w.UserId" +
                                    "\n    AND m.startDay = w.startDay" +
                                    "\n    AND m.master = 1" +
                                    "\nJOIN " + DBManager.IQC + "Statistics" + DBManager.IQC + " s" +
                                    "\n    ON s.Id = w.StatId" +
                                    "\nWHERE w.StatId IN (" + checkedIds + ")" +
                                    "\nAND w.startDay >= " + DBManager.DbParamChar + "startDay";
                                break;

                            // MySQL's multi-table UPDATE puts the joins before SET; the joins and
                            // CASE match the MSSQL branch, so records without a master row for
                            // their day are skipped.
                            case SupportedDatabases.MySQL:
                                command.CommandText =
                                    "UPDATE Worktimes w" +
                                    "\nJOIN Worktimes m" +
                                    "\n    ON m.UserId = w.UserId" +
                                    "\n    AND m.startDay = w.startDay" +
                                    "\n    AND m.master = 1" +
                                    "\nJOIN " + DBManager.IQC + "Statistics" + DBManager.IQC + " s" +
                                    "\n    ON s.Id = w.StatId" +
                                    "\nSET w.StatId = " + DBManager.DbParamChar + "statId," +
                                    "\n    w.HandTime = CASE" +
                                    "\n        WHEN s.HourCountMode IN (" + (int)StatHoursCountType.Fixed + ", " + (int)StatHoursCountType.FixedAttendance + ") THEN m.WorkObligation" +
                                    "\n        WHEN s.HourCountMode IN (" + (int)StatHoursCountType.FixedWithoutBreak + ", " + (int)StatHoursCountType.FixedAttendanceWithoutBreak + ") THEN s.FixedHours" +
                                    "\n        ELSE w.HandTime" +
                                    "\n    END" +
                                    "\nWHERE w.StatId IN (" + checkedIds + ")" +
                                    "\nAND w.startDay >= " + DBManager.DbParamChar + "startDay";
                                break;

                            default:
                                // Any other database type throws into the catch below, which rolls
                                // the transaction back.
                                throw new Exception("Unsupported database type");
                        }

                        // Parameter names carry no prefix; the SQL refers to them through
                        // DbParamChar.
                        var param = command.CreateParameter();
                        param.ParameterName = "statId";
                        param.DbType = System.Data.DbType.Int32;
                        param.Value = newStatistic.Id;
                        command.Parameters.Add(param);

                        param = command.CreateParameter();
                        param.ParameterName = "startDay";
                        param.DbType = DBManager.DbDateType;
                        // startDay is compared inclusively with the picker's Value.
                        param.Value = dtpChangeDate.Value;
                        command.Parameters.Add(param);

                        command.ExecuteNonQuery();

                        pbProgress.Value = 100;
                    }
                    trans.Commit();
                    Log.Info("Successfully changed statistic types.");

                    // The success message lists each checked statistic through its ToString.
                    string successfull = "Successfully changed statistic types.\n" + String.Join("\n", checkedItems);

                    MessageBox.Show(successfull, "Successfully changed statistic types.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    // On any failure the transaction is rolled back and the error shown; the
                    // progress bar resets in finally either way.
                    trans.Rollback();
                    Log.Error("Failed to change statistic types.", ex);
                    MessageBox.Show(ex.Message, "Failed to change statistic types.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    pbProgress.Value = 0;
                }
            }
            // Reloading after the using blocks end releases the write lock first, since the load
            // takes it again; it also refreshes the list and clears every check.
            frmChangeStatisticType_Load(sender, e);
        }
    }
}
