/*
 * Tests the form that changes statistic types: moving a checked statistic's work into a new
 * TotalTime statistic, rollback and a message when the change fails, and the default change date.
 * AddStatistic inserts through StatisticMap, so the statistic's Id is set before AddWorktime uses
 * it in raw Worktimes rows for user 1. OpenForm builds the form for the first administrator and
 * shows it, and each test disposes it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Fentevo.Application.Repositories;
using Fentevo.Domain;
using Fentevo.DomainMapper;
using Fentevo.DomainMaps;
using Xunit;

namespace CodeksServiceManager.Tests
{
    public class StatisticTests
    {
        /// <summary>
        /// First day of the current month, used as the expected change date and to date work rows
        /// just before and after it.
        /// </summary>
        private static readonly DateTime MonthStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        private static Statistic AddStatistic(string name, StatHoursCountType mode, int position, double fixedHours = 0, bool system = false, int alias = 0)
        {
            // Print and Export are always set, so the test can see Export cleared after the
            // change; alias arrives as an int and is cast to the enum.
            Statistic statistic = new Statistic { Name = name, Description = name, HourCountMode = mode, PrintPosition = position, FixedHours = fixedHours, isSystem = system, Alias = (StatAliasType)alias, Print = 1, Export = true };
            StatisticMap.Insert(statistic);
            return statistic;
        }

        private static void AddWorktime(int statId, DateTime day, double handTime, double workObligation = 0, int master = 0)
        {
            Harness.Execute("INSERT INTO Worktimes (UserId, StatId, startDay, HandTime, WorkObligation, master) VALUES (1, @p0, @p1, @p2, @p3, @p4)", statId, day, handTime, workObligation, master);
        }

        private static frmChangeStatisticType OpenForm()
        {
            // The form is given the first administrator from the collection and shown at once, so
            // its list and date picker are filled before the test reads them.
            frmChangeStatisticType form = new frmChangeStatisticType(FentevoObjectCollection<Administrator>.GetAll().First());
            form.Show();
            return form;
        }

        [Theory]
        [InlineData("SQLite")]
        [InlineData("PostgreSQL")]
        [InlineData("MySQL")]
        public void ChangeMovesTheCheckedStatisticsWorkToANewTotalTimeStatistic(string type)
        {
            Harness.UseDatabase(type);
            // Of the six statistics only Sick and Work are expected in the list, in PrintPosition
            // order (1, then 2); each of the other four differs in one setting: the system flag,
            // an alias, an _old name or TotalTime mode.
            Statistic work = AddStatistic("Work", StatHoursCountType.FixedAttendance, 2);
            Statistic sick = AddStatistic("Sick", StatHoursCountType.FixedAttendanceWithoutBreak, 1, 6);
            AddStatistic("Holiday", StatHoursCountType.FixedAttendance, 3, system: true);
            AddStatistic("Trip", StatHoursCountType.FixedAttendance, 4, alias: 1);
            AddStatistic("Night_old", StatHoursCountType.FixedAttendance, 5);
            AddStatistic("Overtime", StatHoursCountType.TotalTime, 6);
            AddWorktime(0, MonthStart, 0, 7.5, 1);
            AddWorktime(work.Id, MonthStart, 1);
            AddWorktime(sick.Id, MonthStart, 1);
            AddWorktime(work.Id, MonthStart.AddDays(-1), 1);
            AddWorktime(work.Id, MonthStart.AddDays(1), 2);

            using (frmChangeStatisticType form = OpenForm())
            {
                CheckedListBox list = Harness.Get<CheckedListBox>(form, "clbStatistics");
                Assert.Equal(new[] { "Sick", "Work" }, list.Items.Cast<Statistic>().Select(s => s.Name));
                // Index 1 selects Work, and both entries are checked before Change is pressed.
                list.SelectedIndex = 1;
                list.SetItemChecked(0, true);
                list.SetItemChecked(1, true);
                var messages = Harness.WithDialogs(() => Harness.Get<Button>(form, "btnChange").PerformClick(), Harness.Answer(DialogResult.OK));

                // The single message lists Sick and Work_old; Work leaves the list after the move,
                // while Sick stays in it.
                Assert.Equal("Successfully changed statistic types.\nSick\nWork_old", messages.Single());
                Assert.Equal(new[] { "Sick" }, list.Items.Cast<Statistic>().Select(s => s.Name));
            }
            Statistic created = StatisticMap.SelectAll(true).Single(s => s.Name == "Work");
            Assert.Equal(StatHoursCountType.TotalTime, created.HourCountMode);
            Assert.True(created.isAskHoursDefaultWO);
            // The old statistic is renamed Work_old, linked to the new one through AddToStatId and
            // no longer exported.
            Statistic old = FentevoObjectCollection<Statistic>.Get(work.Id);
            Assert.Equal("Work_old", old.Name);
            Assert.True(old.AddToStat);
            Assert.Equal(created.Id, old.AddToStatId);
            Assert.False(old.Export);
            // The new statistic's rows hold 7.5, the master row's work obligation, and 6, Sick's
            // fixed hours, while two of Work's three rows keep their hand times of 1 and 2.
            Assert.Equal(new[] { "7.5", "6" }, Harness.Query("SELECT HandTime FROM Worktimes WHERE StatId = @p0 ORDER BY Id", created.Id));
            Assert.Equal(new[] { "1", "2" }, Harness.Query("SELECT HandTime FROM Worktimes WHERE StatId = @p0 ORDER BY Id", work.Id));
        }

        [Fact]
        public void AFailedChangeIsRolledBackAndShown()
        {
            Harness.UseDatabase();
            Statistic work = AddStatistic("Work", StatHoursCountType.FixedAttendance, 1);
            // With Worktimes dropped, the change must fail; the message names that table, and both
            // the list and the stored statistic keep the name Work.
            Harness.Execute("DROP TABLE Worktimes");
            using (frmChangeStatisticType form = OpenForm())
            {
                CheckedListBox list = Harness.Get<CheckedListBox>(form, "clbStatistics");
                list.SelectedIndex = 0;
                list.SetItemChecked(0, true);
                var messages = Harness.WithDialogs(() => Harness.Get<Button>(form, "btnChange").PerformClick(), Harness.Answer(DialogResult.OK));

                Assert.Contains("Worktimes", messages.Single());
                Assert.Equal(new[] { "Work" }, list.Items.Cast<Statistic>().Select(s => s.Name));
            }
            Assert.Equal(new[] { "Work" }, StatisticMap.SelectAll(true).Select(s => s.Name));
        }

        [Fact]
        public void TheChangeDateIsTheLockedMonthButNeverBeforeThisMonth()
        {
            Harness.UseDatabase();
            using (frmChangeStatisticType form = OpenForm())
                Assert.Equal(MonthStart, Harness.Get<DateTimePicker>(form, "dtpChangeDate").Value.Date);

            DateTime later = MonthStart.AddMonths(3);
            // A lock month written as yyyy-MM three months ahead moves both the picker's value and
            // its MinDate to that month's first day.
            SettingsRepository.SetValue("taLockEditingMonth", later.ToString("yyyy-MM"));
            using (frmChangeStatisticType form = OpenForm())
            {
                DateTimePicker picker = Harness.Get<DateTimePicker>(form, "dtpChangeDate");
                Assert.Equal(later, picker.Value.Date);
                Assert.Equal(later, picker.MinDate.Date);
            }
        }
    }
}
