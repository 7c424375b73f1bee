/*
 * Reads the database type from the service config file (SQLite when the setting is absent),
 * creates the key file's folder and configures the shared DBManager, falling back to the config
 * file's ConnectionString setting when connectionString is null. It then probes for the Settings
 * table, and if the probe fails it runs Schema.sql with the placeholders filled in for that
 * database type. The order matters: HasTables and CreateTables both use DBManager.dbHelper and
 * ConfiguredDbType, so DBManager must be configured first. DefaultLanguage is stored only after
 * every schema statement has run.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using Fentevo.Application.Managers;
using Fentevo.Application.Repositories;
using Fentevo.DAL;
using Fentevo.FentevoLib.Utils;

namespace Fentevo.Domain
{
    /// <summary>
    /// Connects to the database of the service's config file (or to connectionString on the
    /// configured type) and, when it has no tables yet, creates them from Schema.sql with the
    /// language as the DefaultLanguage setting.
    /// </summary>
    public class DomainInitializer
    {
        /// <summary>
        /// CreateTables reads these words by position, 0 to 3, so each array must keep that order.
        /// A SupportedDatabases value with no entry here makes CreateTables throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<SupportedDatabases, string[]> TypeWords = new Dictionary<SupportedDatabases, string[]>
        {
            // {ID}, {TEXT}, {DATE}, {FLOAT}
            { SupportedDatabases.SQLite, new[] { "INTEGER PRIMARY KEY AUTOINCREMENT", "TEXT", "DATETIME", "REAL" } },
            { SupportedDatabases.PostgreSQL, new[] { "SERIAL PRIMARY KEY", "TEXT", "TIMESTAMP", "DOUBLE PRECISION" } },
            { SupportedDatabases.MySQL, new[] { "INT AUTO_INCREMENT PRIMARY KEY", "TEXT", "DATETIME", "DOUBLE" } },
            { SupportedDatabases.MSSQL, new[] { "INT IDENTITY(1,1) PRIMARY KEY", "NVARCHAR(400)", "DATETIME", "FLOAT" } },
        };

        public DomainInitializer(string connectionString, string language, string keyFile)
        {
            // Enum.Parse is case-sensitive here, so a DatabaseType value such as "sqlite" throws
            // ArgumentException rather than falling back to SQLite.
            SupportedDatabases dbType = (SupportedDatabases)Enum.Parse(typeof(SupportedDatabases), CodeksConfigManager.GetAppSetting("DatabaseType") ?? "SQLite");
            // The key file and a SQLite database live in the Data folder, which may not exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(keyFile));
            DBManager.Configure(dbType, connectionString ?? CodeksConfigManager.GetAppSetting("ConnectionString"));
            if (!HasTables())
                CreateTables(language);
        }

        private static bool HasTables()
        {
            try
            {
                using (DbCommand command = DBManager.dbHelper.CreateCommand())
                {
                    // Settings serves as the marker table. The count is discarded, because only
                    // whether the query throws matters.
                    command.CommandText = "SELECT COUNT(*) FROM Settings";
                    command.ExecuteScalar();
                }
                return true;
            }
            catch (DbException)
            {
                // Any DbException counts as having no tables, which leads the constructor to run
                // the whole schema script.
                return false;
            }
        }

        private static void CreateTables(string language)
        {
            string[] words = TypeWords[DBManager.ConfiguredDbType];
            // Only lines that start with "--" in their first column are dropped, so an indented
            // comment line stays in the script. For PostgreSQL, for example, "{ID}" becomes
            // "SERIAL PRIMARY KEY".
            string script = string.Join("\n", File.ReadAllLines(JDirectory.GetExecutingAssemblyLocation("Schema.sql")).Where(l => !l.StartsWith("--")))
                .Replace("{ID}", words[0]).Replace("{TEXT}", words[1]).Replace("{DATE}", words[2]).Replace("{FLOAT}", words[3]).Replace("{Q}", DBManager.IQC);
            // The script is split on every ';', so Schema.sql must not contain one inside a
            // literal. Blank fragments, such as the one after the final ';', are skipped.
            foreach (string statement in script.Split(';').Where(s => s.Trim() != ""))
            {
                using (DbCommand command = DBManager.dbHelper.CreateCommand())
                {
                    command.CommandText = statement;
                    command.ExecuteNonQuery();
                }
            }
            // This runs only after the script has created the tables, because the value goes
            // through SettingsRepository into the database.
            SettingsRepository.SetValue("DefaultLanguage", language);
        }
    }
}
