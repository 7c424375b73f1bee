/*
 * Reflection-based row mapping for the domain classes. The static fields cache the Id property and
 * the column properties once for each T. Select, Insert, Update and Delete build their SQL from
 * those names and the table name. Values go through AddParameter on the way in and FromDb on the
 * way out, so bools and enums round-trip as integers. Save chooses Insert or Update by whether Id
 * is 0, and Insert writes the generated key back into the object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using Fentevo.DAL;
using Fentevo.Domain;

namespace Fentevo.DomainMapper
{
    /// <summary>
    /// Maps a domain class to its table: Id is the key, and every other public property of a plain
    /// type (number, string, bool, enum, date) is a column of the same name. Bools and enums are
    /// stored as integers.
    /// </summary>
    public static class FentevoObjectCollection<T> where T : class, new()
    {
        private static readonly PropertyInfo IdProperty = typeof(T).GetProperty("Id");
        /// <summary>
        /// This one array sets the column order both when statements are built and when Select
        /// reads by index i + 1, so the two always agree whatever order reflection returns.
        /// </summary>
        private static readonly PropertyInfo[] Columns = typeof(T).GetProperties()
            .Where(p => p.Name != "Id" && p.CanWrite && IsColumnType(p.PropertyType)).ToArray();

        private static bool IsColumnType(Type type)
        {
            // Nullable types such as int?, and decimal, fail this test, so such properties are
            // never read or written.
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime);
        }

        private static string Table
        {
            get
            {
                // Only Statistic's table name is wrapped in DBManager.IQC. The fallback appends an
                // s, so Administrator maps to Administrators.
                if (typeof(T) == typeof(Statistic))
                    return DBManager.IQC + "Statistics" + DBManager.IQC;
                if (typeof(T) == typeof(Access))
                    return "Accesses";
                if (typeof(T) == typeof(AccessesCollection))
                    return "AccessGroups";
                return typeof(T).Name + "s";
            }
        }

        public static T Get(int id)
        {
            return Select("Id", id).FirstOrDefault();
        }

        public static List<T> GetAll()
        {
            return Select(null, null);
        }

        public static void Save(T obj)
        {
            // Id 0 means the object is not stored yet. Any other value updates the row with that
            // Id, and an Id with no row updates nothing.
            if ((int)IdProperty.GetValue(obj) == 0)
                Insert(obj);
            else
                Update(obj);
        }

        /// <summary>
        /// The rows whose column equals the value, ordered by Id; all rows when column is null.
        /// </summary>
        internal static List<T> Select(string column, object value)
        {
            List<T> result = new List<T>();
            using (DbCommand command = DBManager.dbHelper.CreateCommand())
            {
                // Example for Administrator, whose only property is Id: Columns is empty, so the
                // text is SELECT Id FROM Administrators ORDER BY Id. A filter value is passed as
                // the parameter named value.
                command.CommandText = "SELECT Id" + string.Concat(Columns.Select(c => ", " + c.Name)) + " FROM " + Table
                    + (column == null ? "" : " WHERE " + column + " = " + DBManager.DbParamChar + "value") + " ORDER BY Id";
                if (column != null)
                    AddParameter(command, "value", value);
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T obj = new T();
                        // Column 0 is always Id. Convert.ToInt32 also accepts a 64-bit integer
                        // from the provider.
                        IdProperty.SetValue(obj, Convert.ToInt32(reader.GetValue(0)));
                        for (int i = 0; i < Columns.Length; i++)
                        {
                            // NULL columns are skipped, so the property keeps what new T() gave
                            // it, such as null for a string or 0 for an int.
                            if (!reader.IsDBNull(i + 1))
                                Columns[i].SetValue(obj, FromDb(reader.GetValue(i + 1), Columns[i].PropertyType));
                        }
                        result.Add(obj);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes the rows whose column equals the value.
        /// </summary>
        internal static void Delete(string column, object value)
        {
            using (DbCommand command = DBManager.dbHelper.CreateCommand())
            {
                command.CommandText = "DELETE FROM " + Table + " WHERE " + column + " = " + DBManager.DbParamChar + "value";
                AddParameter(command, "value", value);
                command.ExecuteNonQuery();
            }
        }

        internal static void Insert(T obj)
        {
            using (DbCommand command = DBManager.dbHelper.CreateCommand())
            {
                command.CommandText = "INSERT INTO " + Table + " (" + string.Join(", ", Columns.Select(c => c.Name)) + ") VALUES ("
                    + string.Join(", ", Columns.Select(c => DBManager.DbParamChar + c.Name)) + ")";
                foreach (PropertyInfo column in Columns)
                    AddParameter(command, column.Name, column.GetValue(obj));
                IdProperty.SetValue(obj, InsertAndGetId(command));
            }
        }

        internal static void Update(T obj)
        {
            using (DbCommand command = DBManager.dbHelper.CreateCommand())
            {
                // Every mapped column is rewritten, not only the changed ones, so each property
                // must hold the value to be stored.
                command.CommandText = "UPDATE " + Table + " SET " + string.Join(", ", Columns.Select(c => c.Name + " = " + DBManager.DbParamChar + c.Name))
                    + " WHERE Id = " + DBManager.DbParamChar + "Id";
                foreach (PropertyInfo column in Columns)
                    AddParameter(command, column.Name, column.GetValue(obj));
                AddParameter(command, "Id", IdProperty.GetValue(obj));
                command.ExecuteNonQuery();
            }
        }

        private static int InsertAndGetId(DbCommand command)
        {
            // PostgreSQL and MSSQL return the key from the same command; SCOPE_IDENTITY yields a
            // decimal that Convert.ToInt32 narrows. Other databases run the insert first and then
            // query the last generated id: last_insert_rowid for SQLite and LAST_INSERT_ID
            // otherwise.
            switch (DBManager.ConfiguredDbType)
            {
                case SupportedDatabases.PostgreSQL:
                    command.CommandText += " RETURNING Id";
                    return Convert.ToInt32(command.ExecuteScalar());
                case SupportedDatabases.MSSQL:
                    command.CommandText += "; SELECT SCOPE_IDENTITY()";
                    return Convert.ToInt32(command.ExecuteScalar());
                default:
                    command.ExecuteNonQuery();
                    command.Parameters.Clear();
                    command.CommandText = DBManager.ConfiguredDbType == SupportedDatabases.SQLite ? "SELECT last_insert_rowid()" : "SELECT LAST_INSERT_ID()";
                    return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        private static void AddParameter(DbCommand command, string name, object value)
        {
            // Example: true becomes 1 and StatHoursCountType.TotalTime becomes 4 before the type
            // is chosen, so both are sent as Int32.
            if (value is bool)
                value = (bool)value ? 1 : 0;
            else if (value is Enum)
                value = Convert.ToInt32(value);
            // Any value that is not a date, string, null, double or float is declared Int32, long
            // included.
            DbType type = value is DateTime ? DBManager.DbDateType : value is string || value == null ? DbType.String
                : value is double || value is float ? DbType.Double : DbType.Int32;
            DBManager.AddDbParameter(command, name, type, value);
        }

        private static object FromDb(object value, Type type)
        {
            // This mirrors AddParameter: any non-zero integer reads back as true, and
            // Enum.ToObject rebuilds an enum even for a number that has no member.
            if (type == typeof(bool))
                return Convert.ToInt32(value) != 0;
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ToInt32(value));
            return Convert.ChangeType(value, type);
        }
    }
}
