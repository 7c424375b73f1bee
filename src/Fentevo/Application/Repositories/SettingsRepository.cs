/*
 * Reads and writes named string settings in the Settings table, one row per name, on the shared
 * database connection. The GetValue overloads apply a default when the row is missing. SetValue
 * inserts the row on its first write.
 */
using System.Data;
using System.Data.Common;
using Fentevo.DAL;
using Fentevo.Domain;

namespace Fentevo.Application.Repositories
{
    public static class SettingsRepository
    {
        /// <summary>
        /// The stored value, or null when the setting is missing.
        /// </summary>
        public static string GetValue(string name)
        {
            using (DbCommand command = DBManager.dbHelper.CreateCommand())
            {
                command.CommandText = "SELECT Value FROM Settings WHERE Name = " + DBManager.DbParamChar + "name";
                DBManager.AddDbParameter(command, "name", DbType.String, name);
                // ExecuteScalar gives null when no row exists and DBNull when the value is NULL.
                // The as cast turns both of these, and any value that is not a string, into null.
                return command.ExecuteScalar() as string;
            }
        }

        public static string GetValue(string name, string defaultValue)
        {
            return GetValue(name) ?? defaultValue;
        }

        public static Setting GetSetting(string name, string defaultValue)
        {
            return new Setting { Name = name, Value = GetValue(name, defaultValue) };
        }

        public static void SetValue(string name, string value)
        {
            using (DbCommand command = DBManager.dbHelper.CreateCommand())
            {
                DBManager.AddDbParameter(command, "name", DbType.String, name);
                DBManager.AddDbParameter(command, "value", DbType.String, value);
                command.CommandText = "UPDATE Settings SET Value = " + DBManager.DbParamChar + "value WHERE Name = " + DBManager.DbParamChar + "name";
                // An UPDATE that touches no row means the name is new, so the command is reused as
                // an INSERT with the same bound values.
                if (command.ExecuteNonQuery() == 0)
                {
                    command.CommandText = "INSERT INTO Settings (Name, Value) VALUES (" + DBManager.DbParamChar + "name, " + DBManager.DbParamChar + "value)";
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
