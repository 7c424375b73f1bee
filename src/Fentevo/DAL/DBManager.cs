/*
 * Holds the process-wide database settings and the one connection that all commands share.
 * Configure must run before any command, because DbHelper reads the provider and connection string
 * it stores when opening a connection. DbHelper creates every command on that connection and
 * attaches the transaction it last began. It keeps doing so until that transaction commits, rolls
 * back or is disposed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Fentevo.FentevoLib.Utils;
using Mono.Data.Sqlite;
using MySqlConnector;
using Npgsql;

namespace Fentevo.DAL
{
    public enum SupportedDatabases
    {
        SQLite,
        PostgreSQL,
        MSSQL,
        MySQL
    }

    /// <summary>
    /// The database that DomainInitializer configured. Every command runs on one shared connection,
    /// and inside a transaction from dbHelper.BeginTransaction on that transaction too.
    /// </summary>
    public static class DBManager
    {
        public static readonly DbHelper dbHelper = new DbHelper();

        public static SupportedDatabases ConfiguredDbType { get; private set; }

        /// <summary>
        /// For SQLite this holds the rewritten string with the data source resolved, not the string
        /// that was passed in.
        /// </summary>
        internal static string ConnectionString { get; private set; }

        /// <summary>
        /// Every supported provider takes parameters named with '@' in the SQL text.
        /// </summary>
        public static char DbParamChar => '@';

        /// <summary>
        /// Identifier quote character; names quoted with it keep their case.
        /// </summary>
        public static string IQC => ConfiguredDbType == SupportedDatabases.MySQL ? "`" : "\"";

        public static DbType DbDateType => DbType.DateTime;

        internal static void Configure(SupportedDatabases dbType, string connectionString)
        {
            ConfiguredDbType = dbType;
            ConnectionString = connectionString;
            if (dbType == SupportedDatabases.SQLite)
            {
                // A relative database file lies beside the exe, whatever the current directory.
                SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder(connectionString);
                // For example, a data source of "app.db" is resolved against the exe's folder
                // rather than the current directory.
                builder.DataSource = JDirectory.GetExecutingAssemblyLocation(builder.DataSource);
                ConnectionString = builder.ConnectionString;
            }
        }

        public static IDbConnection GetCurrentDbConnection()
        {
            return dbHelper.GetConnection();
        }

        public static void AddDbParameter(DbCommand command, string name, DbType type, object value)
        {
            DbParameter param = command.CreateParameter();
            param.ParameterName = name;
            param.DbType = type;
            param.Value = value ?? DBNull.Value;
            command.Parameters.Add(param);
        }
    }

    public class DbHelper
    {
        /// <summary>
        /// One connection for the whole process. It is created per process, not per thread, and
        /// nothing here locks it.
        /// </summary>
        private DbConnection connection;
        /// <summary>
        /// Only one transaction is tracked, so beginning a second one replaces the first as the one
        /// attached to new commands.
        /// </summary>
        private FentevoTransaction transaction;

        /// <summary>
        /// The shared connection, opened anew when a caller disposed it.
        /// </summary>
        public DbConnection GetConnection()
        {
            // A closed or broken connection is replaced with a new one rather than reopened.
            // MSSQL, and any other value, fall through to SqlConnection.
            if (connection == null || connection.State != ConnectionState.Open)
            {
                switch (DBManager.ConfiguredDbType)
                {
                    case SupportedDatabases.SQLite: connection = new SqliteConnection(DBManager.ConnectionString); break;
                    case SupportedDatabases.PostgreSQL: connection = new NpgsqlConnection(DBManager.ConnectionString); break;
                    case SupportedDatabases.MySQL: connection = new MySqlConnection(DBManager.ConnectionString); break;
                    default: connection = new SqlConnection(DBManager.ConnectionString); break;
                }
                connection.Open();
            }
            return connection;
        }

        public FentevoTransaction BeginTransaction()
        {
            transaction = new FentevoTransaction(GetConnection().BeginTransaction(), this);
            return transaction;
        }

        public DbCommand CreateCommand()
        {
            DbCommand command = GetConnection().CreateCommand();
            // Outside a transaction this sets null, so the command runs on its own.
            command.Transaction = transaction?.Transaction;
            return command;
        }

        internal void EndTransaction(FentevoTransaction ended)
        {
            // The identity check stops an older transaction, ending late, from clearing a newer
            // one begun since.
            if (transaction == ended)
                transaction = null;
        }
    }

    /// <summary>
    /// Rolled back on Dispose unless committed.
    /// </summary>
    public class FentevoTransaction : IDisposable
    {
        internal DbTransaction Transaction { get; private set; }
        private readonly DbHelper helper;

        internal FentevoTransaction(DbTransaction transaction, DbHelper helper)
        {
            Transaction = transaction;
            this.helper = helper;
        }

        public void Commit()
        {
            Transaction.Commit();
            helper.EndTransaction(this);
        }

        public void Rollback()
        {
            Transaction.Rollback();
            helper.EndTransaction(this);
        }

        public void Dispose()
        {
            // Dispose also clears the helper's slot, so leaving a using block stops later commands
            // from being attached whether or not Commit ran.
            Transaction.Dispose();
            helper.EndTransaction(this);
        }
    }
}
