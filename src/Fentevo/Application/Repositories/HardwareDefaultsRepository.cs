/*
 * Supplies starting values for hardware: the supported controller types, and default keyword/value
 * parameters for communication lines, controllers and readers. Each call builds a new list or
 * dictionary, so callers can change what they get without affecting later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fentevo.Domain;
using FentevoHardware;
using FentevoHardware.Definitions;

namespace Fentevo.Application.Repositories
{
    public static class HardwareDefaultsRepository
    {
        public static List<ControllerType> GetSupportedControllerTypes()
        {
            // Enum.GetValues returns every declared member, so a new ControllerType shows up here
            // with no change to this method.
            return Enum.GetValues(typeof(ControllerType)).Cast<ControllerType>().ToList();
        }

        public static List<CommunicationParameter> GetDefaultCommunicationParametersList(CommType type)
        {
            switch (type)
            {
                case CommType.TcpIp:
                    return new List<CommunicationParameter>
                    {
                        new CommunicationParameter { Keyword = "Host", Value = "localhost" },
                        new CommunicationParameter { Keyword = "Port", Value = "100" }
                    };
                case CommType.ComPort:
                    return new List<CommunicationParameter> { new CommunicationParameter { Keyword = "ComPort", Value = "COM1" } };
                // Any transport other than TcpIp and ComPort lands here and gets one
                // USBSerialNumber entry with an empty value, to be filled in later.
                default:
                    return new List<CommunicationParameter> { new CommunicationParameter { Keyword = "USBSerialNumber", Value = "" } };
            }
        }

        /// <summary>
        /// Parameters of a controller that has none stored: address 1, 3 s door timings.
        /// </summary>
        internal static Dictionary<string, string> GetDefaultControllerParametersList()
        {
            return new Dictionary<string, string>
            {
                { "Address", "1" },
                { "TimeOpenIn", "3" },
                { "TimeOpenFor", "3" },
                { "TimeAlarmIn", "3" },
                { "FlagsTACalculation", "false" }
            };
        }

        /// <summary>
        /// Parameters of a reader that has none stored: no door, no time attendance, entry.
        /// </summary>
        internal static Dictionary<string, string> GetDefaultReaderParametersList()
        {
            // Range(1, 16) yields the keys Door1 to Door16, one flag per door, all set to "false".
            Dictionary<string, string> parameters = Enumerable.Range(1, 16).ToDictionary(i => "Door" + i, i => "false");
            parameters.Add("TimeAttendanceReader", "false");
            parameters.Add("Direction", "1");
            return parameters;
        }
    }
}
