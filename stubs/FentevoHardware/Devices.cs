// Stand-in for the vendor's device library (controllers, readers and converters are devices and are
// not rebuilt). It simulates the installation described in the devices file (see devices.txt).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Fentevo.FentevoLib.Utils;
using FentevoHardware.Definitions;
using FentevoHardware.Manager;

namespace FentevoHardware
{
    public enum ControllerType
    {
        RexController,
        CI500S,
        CI502S
    }

    public enum ReaderType
    {
        TIMEATTENDANCEBUTTON,
        CI500MAGNETICFIRST,
        WiegandReader_D_37,
        SimpleReader,
        FingerPrintReader_Direct
    }

    public class FentevoDevice
    {
        public int maxReaders;
        public ReaderType readerType;
    }

    public static class FentevoDevices
    {
        public static FentevoDevice GetByControllerType(ControllerType type)
        {
            switch (type)
            {
                case ControllerType.CI500S: return new FentevoDevice { maxReaders = 1, readerType = ReaderType.SimpleReader };
                case ControllerType.CI502S: return new FentevoDevice { maxReaders = 2, readerType = ReaderType.SimpleReader };
                default: return new FentevoDevice { maxReaders = 2, readerType = ReaderType.WiegandReader_D_37 };
            }
        }
    }

    public static class FentevoUSBCommunicationStream
    {
        /// <summary>
        /// Serial numbers of the USB converters in the devices file.
        /// </summary>
        public static string[] GetPortNames()
        {
            return DevicesFile.Read().Select(l => l.Line).Where(l => l.Transport == CommType.Serial).Select(l => l.UsbSerial).ToArray();
        }
    }

    /// <summary>
    /// A line of the devices file with the controllers listed under it, and the file lines where they stand.
    /// </summary>
    internal class SimulatedLine
    {
        public FentevoHardwareDiscoveryCommunicationLine Line;
        public List<FentevoHardwareDiscoveryController> Controllers = new List<FentevoHardwareDiscoveryController>();
        public List<int> ControllerRows = new List<int>();

        public bool Matches(FentevoHardwareDiscoveryCommunicationLine line)
        {
            if (line.Transport != Line.Transport)
                return false;
            switch (line.Transport)
            {
                case CommType.TcpIp: return string.Equals(line.IP, Line.IP, StringComparison.OrdinalIgnoreCase) && line.Port == Line.Port;
                case CommType.ComPort: return line.ComPort == Line.ComPort;
                default: return line.UsbSerial == Line.UsbSerial;
            }
        }
    }

    internal static class DevicesFile
    {
        public static string FileName => JDirectory.GetExecutingAssemblyLocation(ConfigurationManager.AppSettings["DevicesFile"] ?? "devices.txt");

        public static List<SimulatedLine> Read()
        {
            List<SimulatedLine> lines = new List<SimulatedLine>();
            string[] rows = File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0];
            for (int i = 0; i < rows.Length; i++)
            {
                string[] f = rows[i].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length >= 3 && f[0] == "line")
                {
                    FentevoHardwareDiscoveryCommunicationLine line = new FentevoHardwareDiscoveryCommunicationLine();
                    switch (f[1])
                    {
                        case "tcp": line.Transport = CommType.TcpIp; line.IP = f[2]; line.Port = f.Length > 3 ? int.Parse(f[3]) : 0; break;
                        case "com": line.Transport = CommType.ComPort; line.ComPort = f[2]; break;
                        default: line.Transport = CommType.Serial; line.UsbSerial = f[2]; break;
                    }
                    lines.Add(new SimulatedLine { Line = line });
                }
                else if (f.Length >= 3 && f[0] == "controller" && lines.Count > 0)
                {
                    lines.Last().Controllers.Add(new FentevoHardwareDiscoveryController { Model = f[1], Address = byte.Parse(f[2]), VersionString = f.Length > 3 ? f[3] : "" });
                    lines.Last().ControllerRows.Add(i);
                }
            }
            return lines;
        }

        /// <summary>
        /// Gives the device of that model and address on the line its new address.
        /// </summary>
        public static void ChangeAddress(FentevoHardwareDiscoveryCommunicationLine line, string model, byte address, int newAddress)
        {
            SimulatedLine simulated = Read().FirstOrDefault(l => l.Matches(line));
            int index = simulated?.Controllers.FindIndex(c => c.Model == model && c.Address == address) ?? -1;
            if (index < 0)
                return;
            string[] rows = File.ReadAllLines(FileName);
            FentevoHardwareDiscoveryController device = simulated.Controllers[index];
            rows[simulated.ControllerRows[index]] = string.Join(" ", "controller", device.Model, newAddress, device.VersionString);
            File.WriteAllLines(FileName, rows);
        }
    }
}

namespace FentevoHardware.Definitions
{
    /// <summary>
    /// Serial is the USB converter, ComPort a serial port.
    /// </summary>
    public enum CommType
    {
        Serial,
        TcpIp,
        ComPort
    }

    public class FentevoDeviceStatus
    {
        public enum Statuses
        {
            OK,
            NotResponding
        }

        public int ControllerId;
        public Statuses Status;
    }
}
