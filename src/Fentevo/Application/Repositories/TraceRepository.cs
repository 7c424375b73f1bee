/*
 * Appends audit records to the Traces table, one row per call, with every value bound as a named
 * parameter. Enum arguments are stored as their integer values and the object type as its full
 * name. Renumbering these enums, or renaming or moving the type, therefore changes how existing
 * rows read.
 */
using System;
using System.Data;
using System.Data.Common;
using Fentevo.DAL;
using Fentevo.Domain;

namespace Fentevo.Application.Repositories
{
    public static class TraceRepository
    {
        /// <summary>
        /// Writes one row of the audit trail, stamped with the current time.
        /// </summary>
        public static void CreateTrace(int adminId, int userId, ServiceCallerTypes callerType, ServiceIds serviceId, TraceAction action, Type objectType, int objectId, string message)
        {
            using (DbCommand command = DBManager.dbHelper.CreateCommand())
            {
                char p = DBManager.DbParamChar;
                command.CommandText = "INSERT INTO Traces (AdminId, UserId, CallerType, ServiceId, Action, ObjectType, ObjectId, Message, TraceTime)"
                    + " VALUES (" + p + "adminId, " + p + "userId, " + p + "callerType, " + p + "serviceId, " + p + "action, " + p + "objectType, " + p + "objectId, " + p + "message, " + p + "time)";
                DBManager.AddDbParameter(command, "adminId", DbType.Int32, adminId);
                DBManager.AddDbParameter(command, "userId", DbType.Int32, userId);
                DBManager.AddDbParameter(command, "callerType", DbType.Int32, (int)callerType);
                DBManager.AddDbParameter(command, "serviceId", DbType.Int32, (int)serviceId);
                DBManager.AddDbParameter(command, "action", DbType.Int32, (int)action);
                // FullName is read while parameters are still being bound, so a null objectType
                // throws NullReferenceException and nothing is written.
                DBManager.AddDbParameter(command, "objectType", DbType.String, objectType.FullName);
                DBManager.AddDbParameter(command, "objectId", DbType.Int32, objectId);
                DBManager.AddDbParameter(command, "message", DbType.String, message);
                // DateTime.Now is local time, so stored times follow the server's time zone and
                // any clock changes.
                DBManager.AddDbParameter(command, "time", DBManager.DbDateType, DateTime.Now);
                command.ExecuteNonQuery();
            }
        }
    }
}
