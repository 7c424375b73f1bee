using System.Collections.Generic;
using System.Linq;
using Fentevo.Application.Repositories;
using Fentevo.DomainMapper;
using FentevoHardware;
using FentevoHardware.Definitions;

namespace Fentevo.Domain
{
    /// <summary>
    /// A keyword and its value, stored for the line, controller or reader whose Id is Parent.
    /// </summary>
    public abstract class HardwareParameter
    {
        public int Id { get; set; }
        public int Parent { get; set; }
        public string Keyword { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// The cached list, else the parameters stored for the parent, else the defaults given;
        /// kept in the cache once the parent is in the database.
        /// </summary>
        internal static List<T> Load<T>(ref List<T> cache, int parent, Dictionary<string, string> defaults) where T : HardwareParameter, new()
        {
            if (cache != null)
                return cache;
            List<T> list = parent > 0 ? FentevoObjectCollection<T>.Select("Parent", parent) : new List<T>();
            if (list.Count == 0 && defaults != null)
                list = defaults.Select(p => new T { Parent = parent, Keyword = p.Key, Value = p.Value }).ToList();
            if (parent > 0)
                cache = list;
            return list;
        }

        /// <summary>
        /// The keyword's value, "" when it is missing.
        /// </summary>
        internal static string GetValue<T>(List<T> parameters, string keyword) where T : HardwareParameter
        {
            return parameters.FirstOrDefault(p => p.Keyword == keyword)?.Value ?? string.Empty;
        }
    }

    /// <summary>
    /// A communication line; its parameters and controllers are read from the database when first
    /// asked for.
    /// </summary>
    public class Communication
    {
        private List<CommunicationParameter> parameters;
        private List<Controller> controllers;

        public int Id { get; set; }
        public string Name { get; set; }
        public CommType Type { get; set; }

        public List<CommunicationParameter> Parameters => HardwareParameter.Load(ref parameters, Id, null);

        public List<Controller> ControllersList => controllers ?? (controllers = FentevoObjectCollection<Controller>.Select("Parent", Id));

        public string GetParameterValue(string keyword)
        {
            return HardwareParameter.GetValue(Parameters, keyword);
        }
    }

    public class CommunicationParameter : HardwareParameter
    {
    }

    /// <summary>
    /// Without stored parameters a controller has the defaults, with Parent set to its Id; they are
    /// kept once the controller is in the database.
    /// </summary>
    public class Controller
    {
        private List<ControllerParameter> parameters;
        private List<Reader> readers;

        public int Id { get; set; }
        public string Name { get; set; }
        public ControllerType Type { get; set; }
        public int Parent { get; set; }

        public List<ControllerParameter> Parameters
        {
            get { return HardwareParameter.Load(ref parameters, Id, HardwareDefaultsRepository.GetDefaultControllerParametersList()); }
            set { parameters = value; }
        }

        public List<Reader> Readers => readers ?? (readers = FentevoObjectCollection<Reader>.Select("Parent", Id));

        public string GetParameterValue(string keyword)
        {
            return HardwareParameter.GetValue(Parameters, keyword);
        }
    }

    public class ControllerParameter : HardwareParameter
    {
    }

    /// <summary>
    /// Parameters as for Controller.
    /// </summary>
    public class Reader
    {
        private List<ReaderParameter> parameters;

        public int Id { get; set; }
        public string Name { get; set; }
        public ReaderType Type { get; set; }
        public int Parent { get; set; }
        public int ReaderNumber { get; set; }
        public bool isTimeAttendance { get; set; }
        public int ConnectedPlaceId { get; set; }

        public List<ReaderParameter> Parameters
        {
            get { return HardwareParameter.Load(ref parameters, Id, HardwareDefaultsRepository.GetDefaultReaderParametersList()); }
            set { parameters = value; }
        }

        public string GetParameterValue(string keyword)
        {
            return HardwareParameter.GetValue(Parameters, keyword);
        }
    }

    public class ReaderParameter : HardwareParameter
    {
    }

    public class Place
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public int Parent { get; set; }
        public int ConnectedReader { get; set; }
    }

    /// <summary>
    /// An access group.
    /// </summary>
    public class AccessesCollection
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// What an access group may do at a place, and when.
    /// </summary>
    public class Access
    {
        public int Id { get; set; }
        public int AccessGroup { get; set; }
        public int PlaceId { get; set; }
        public int TimetableId { get; set; }
        public int Action { get; set; }
    }

    public class Timetable
    {
        public int Id { get; set; }
    }
}
