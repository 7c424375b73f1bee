/*
 * Reads and changes the stored tree of communication lines, controllers, readers and their keyword
 * parameters, through the object mapper and, for parameter upserts, through direct SQL.
 * GetHardware keeps one static list of lines, and every write method here clears it with
 * InvalidateCache after writing, so the next read goes back to the database. Writes made elsewhere
 * need an explicit InvalidateCache. CommunicationToDiscovery turns a stored line into a discovery
 * description.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Fentevo.DAL;
using Fentevo.Domain;
using Fentevo.DomainMapper;
using FentevoHardware;
using FentevoHardware.Definitions;
using FentevoHardware.Manager;

namespace Fentevo.Application.Repositories
{
    public static class HardwareRepository
    {
        /// <summary>
        /// Null means not loaded. Every caller gets this same list object, with the same line
        /// objects, until the next invalidation.
        /// </summary>
        private static List<Communication> cache;

        public static void InvalidateCache()
        {
            cache = null;
        }

        /// <summary>
        /// The communication lines with their controllers and readers, kept until the cache is
        /// invalidated or a change is written through this repository.
        /// </summary>
        public static List<Communication> GetHardware()
        {
            return cache ?? (cache = FentevoObjectCollection<Communication>.GetAll());
        }

        public static Communication AddCommunicationLine(string name, CommType type)
        {
            Communication line = new Communication { Name = name, Type = type };
            FentevoObjectCollection<Communication>.Insert(line);
            InvalidateCache();
            return line;
        }

        public static void AddCommunicationParameter(int communicationId, string keyword, string value)
        {
            FentevoObjectCollection<CommunicationParameter>.Insert(new CommunicationParameter { Parent = communicationId, Keyword = keyword, Value = value });
            InvalidateCache();
        }

        public static void UpdateCommunicationParameter(int communicationId, string keyword, string value)
        {
            UpdateParameter("CommunicationParameters", communicationId, keyword, value);
        }

        public static void UpdateCommunicationLine(int id, string name, CommType type)
        {
            FentevoObjectCollection<Communication>.Update(new Communication { Id = id, Name = name, Type = type });
            InvalidateCache();
        }

        public static ControllerType GetControllerTypeFromModel(string model)
        {
            // Parsing ignores case, so a model name written in any case gives the same member. A
            // name that matches no member throws ArgumentException.
            return (ControllerType)Enum.Parse(typeof(ControllerType), model, true);
        }

        /// <summary>
        /// The controller of that type and address on the line, or null.
        /// </summary>
        public static Controller FindControllerById(int commLineId, ControllerType type, byte address)
        {
            // Address is compared as text, so byte 5 matches only a stored "5", not "05". A
            // controller with no stored parameters reports the default Address "1".
            return FentevoObjectCollection<Controller>.Select("Parent", commLineId)
                .FirstOrDefault(c => c.Type == type && c.GetParameterValue("Address") == address.ToString());
        }

        /// <summary>
        /// Stores a controller on the line; without parameters it has the defaults until they are saved.
        /// </summary>
        public static Controller AddController(int parent, string name, ControllerType type, List<ControllerParameter> parameters)
        {
            Controller controller = new Controller { Name = name, Type = type, Parent = parent };
            // Parameters are attached only after Insert, so this method writes none of them; they
            // exist only on the returned object. After the cache is cleared, a reload through
            // GetHardware gives new objects that do not carry them.
            FentevoObjectCollection<Controller>.Insert(controller);
            if (parameters != null)
                controller.Parameters = parameters;
            InvalidateCache();
            return controller;
        }

        public static Reader AddReader(int controllerId, ReaderType type, string name, int readerNumber, List<ReaderParameter> parameters)
        {
            Reader reader = new Reader { Parent = controllerId, Type = type, Name = name, ReaderNumber = readerNumber };
            FentevoObjectCollection<Reader>.Insert(reader);
            if (parameters != null)
                reader.Parameters = parameters;
            InvalidateCache();
            return reader;
        }

        /// <summary>
        /// Deletes the controller with its parameters and its readers; their places stay.
        /// </summary>
        public static void DeleteController(int controllerId)
        {
            // Each reader and its parameters go first, then the controller's parameters, then the
            // controller itself, so no reader or parameter row is left whose parent is gone.
            foreach (Reader reader in FentevoObjectCollection<Reader>.Select("Parent", controllerId))
                DeleteReader(reader.Id);
            FentevoObjectCollection<ControllerParameter>.Delete("Parent", controllerId);
            FentevoObjectCollection<Controller>.Delete("Id", controllerId);
            InvalidateCache();
        }

        public static void DeleteReader(int readerId)
        {
            FentevoObjectCollection<ReaderParameter>.Delete("Parent", readerId);
            FentevoObjectCollection<Reader>.Delete("Id", readerId);
            InvalidateCache();
        }

        public static void UpdateControllerParameter(int controllerId, string keyword, string value)
        {
            UpdateParameter("ControllerParameters", controllerId, keyword, value);
        }

        public static void UpdateReaderParameter(int readerId, string keyword, string value)
        {
            UpdateParameter("ReaderParameters", readerId, keyword, value);
        }

        /// <summary>
        /// Sets the parameter's value, adding the row when the keyword is not stored yet.
        /// </summary>
        private static void UpdateParameter(string table, int parent, string keyword, string value)
        {
            // The three parameters are bound once, and both the UPDATE and the INSERT reuse them.
            using (DbCommand command = DBManager.dbHelper.CreateCommand())
            {
                char p = DBManager.DbParamChar;
                DBManager.AddDbParameter(command, "parent", DbType.Int32, parent);
                DBManager.AddDbParameter(command, "keyword", DbType.String, keyword);
                DBManager.AddDbParameter(command, "value", DbType.String, value);
                command.CommandText = "UPDATE " + table + " SET Value = " + p + "value WHERE Parent = " + p + "parent AND Keyword = " + p + "keyword";
                // Zero changed rows means this parent has no row for the keyword yet, so the same
                // command is rerun as an INSERT. For example, setting Address on a controller
                // still on defaults inserts that single row. From then on Load returns only the
                // stored rows, so the other default keywords read as "".
                if (command.ExecuteNonQuery() == 0)
                {
                    command.CommandText = "INSERT INTO " + table + " (Parent, Keyword, Value) VALUES (" + p + "parent, " + p + "keyword, " + p + "value)";
                    command.ExecuteNonQuery();
                }
            }
            InvalidateCache();
        }

        public static FentevoHardwareDiscoveryCommunicationLine CommunicationToDiscovery(Communication communication)
        {
            int port;
            // TryParse's result is not checked, so a missing or non-numeric Port gives 0: "100"
            // gives 100, and "" gives 0.
            int.TryParse(communication.GetParameterValue("Port"), out port);
            // All four address fields are filled whatever the Type is, with "" for any keyword the
            // line lacks.
            return new FentevoHardwareDiscoveryCommunicationLine
            {
                Transport = communication.Type,
                IP = communication.GetParameterValue("Host"),
                Port = port,
                ComPort = communication.GetParameterValue("ComPort"),
                UsbSerial = communication.GetParameterValue("USBSerialNumber")
            };
        }
    }
}
