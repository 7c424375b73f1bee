/*
 * Checks start-up paths on a fresh database: each numbered button of the main window must open the
 * expected tool, and Program.Main run with /firstrun must fill the database from the device list.
 * DataLayerTests checks, for each supported database type, that the configured type is used, that
 * a second initialisation adds nothing, and that rollback undoes writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CodeksServiceManager.SimpleHardwareEditor;
using Fentevo.Application.Repositories;
using Fentevo.DAL;
using Fentevo.DomainMaps;
using Fentevo.FentevoLib.Utils;
using Xunit;

namespace CodeksServiceManager.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensEachToolOnANewDatabase()
        {
            Harness.UseDatabase();
            using (fCodeksServiceManager main = new fCodeksServiceManager())
            {
                main.Show();
                // Button "btn" + i must open tools[i], so btn0 and btn1 are both expected to open
                // frmCertificates; the answer records the modal form and closes it.
                Type[] tools = { typeof(frmCertificates), typeof(frmCertificates), typeof(frmChangeStatisticType), typeof(frmCustomV9CommKeys), typeof(SimpleHardwareEditorForm) };
                for (int i = 0; i < tools.Length; i++)
                {
                    Form opened = null;
                    Harness.WithDialogs(() => ((Button)main.Controls["btn" + i]).PerformClick(), f => { opened = f; f.Close(); return true; });
                    Assert.IsType(tools[i], opened);
                }
            }
        }

        [Fact]
        public void FirstRunAddsTheControllersOfTheFirstLineWithAccessForTheFirstGroup()
        {
            Harness.UseDatabase();
            Harness.Execute("INSERT INTO AccessGroups (Name) VALUES ('Everyone')");
            // Two lines with one controller each; only the first line's data, port 4001 and a
            // CI502S at address 3, is expected to be stored.
            File.WriteAllText(JDirectory.GetExecutingAssemblyLocation("devices.txt"),
                "line tcp localhost 4001\ncontroller CI502S 3 1.0\nline usb FT1\ncontroller CI500S 1 1.0\n");

            // Main is a non-public static method, so it is called through reflection with the
            // /firstrun argument.
            typeof(fCodeksServiceManager).Assembly.GetType("CodeksServiceManager.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "/firstrun" } });

            Assert.Equal(new[] { "4001" }, Harness.Query("SELECT Value FROM CommunicationParameters WHERE Keyword = 'Port'"));
            Assert.Equal(new[] { "CI502S" }, Harness.Query("SELECT Name FROM Controllers"));
            Assert.Equal(new[] { "3" }, Harness.Query("SELECT Value FROM ControllerParameters WHERE Keyword = 'Address'"));
            // A CI502S brings two readers, and the access group with Id 1 is expected to get two
            // access rows, each with timetable 1.
            Assert.Equal(2, Harness.Query("SELECT Id FROM Readers").Count);
            Assert.Equal(new[] { "1", "1" }, Harness.Query("SELECT TimetableId FROM Accesses WHERE AccessGroup = 1"));
        }
    }

    public class DataLayerTests
    {
        [Theory]
        [InlineData("SQLite")]
        [InlineData("PostgreSQL")]
        [InlineData("MySQL")]
        public void TheConfigPicksTheDatabaseAndANewOneGetsItsTablesOnce(string type)
        {
            Harness.UseDatabase(type);
            Assert.Equal(type, DBManager.ConfiguredDbType.ToString());
            Assert.Equal("en", SettingsRepository.GetValue("DefaultLanguage"));
            // A second initialisation with "de" must neither add a second administrator nor
            // replace the default language set by the first.
            new Fentevo.Domain.DomainInitializer(null, "de", Harness.KeyFile);
            Assert.Equal(new[] { "1" }, Harness.Query("SELECT COUNT(*) FROM Administrators"));
            Assert.Equal("en", SettingsRepository.GetValue("DefaultLanguage"));
        }

        [Theory]
        [InlineData("SQLite")]
        [InlineData("PostgreSQL")]
        [InlineData("MySQL")]
        public void WritesInsideARolledBackTransactionLeaveNoRow(string type)
        {
            Harness.UseDatabase(type);
            // Both writes run while the transaction is open; after Rollback neither the statistic
            // nor the setting may remain.
            using (DBManager.dbHelper.GetConnection())
            using (FentevoTransaction trans = DBManager.dbHelper.BeginTransaction())
            {
                StatisticMap.Insert(new Fentevo.Domain.Statistic { Name = "Work" });
                SettingsRepository.SetValue("company_name", "Acme");
                trans.Rollback();
            }
            Assert.Empty(StatisticMap.SelectAll(true));
            Assert.Null(SettingsRepository.GetValue("company_name"));
        }
    }
}
