// Stand-in for the vendor's device library: the hardware manager over the simulated installation
// of the devices file (see Devices.cs).
using System.Collections.Generic;
using System.Linq;
using Fentevo.Application.Repositories;
using Fentevo.Domain;
using FentevoHardware.Definitions;

namespace FentevoHardware.Manager
{
    public class FentevoHardwareDiscoveryCommunicationLine
    {
        public CommType Transport;
        public string IP;
        public int Port;
        public string ComPort;
        public string UsbSerial;

        public override string ToString()
        {
            switch (Transport)
            {
                case CommType.TcpIp: return "TCP/IP " + IP + ":" + Port;
                case CommType.ComPort: return "Serial port " + ComPort;
                default: return "USB " + UsbSerial;
            }
        }
    }

    public class FentevoHardwareDiscoveryController
    {
        public string Model;
        public byte Address;
        public string VersionString;
    }

    public class OperationProgress
    {
        public delegate void OnProgress(OperationProgress progress);

        public int Progress;
    }

    public class FentevoControllerContainer
    {
        public FentevoDeviceStatus DeviceStatus;
        internal FentevoHardwareDiscoveryCommunicationLine Line;
        internal string Model;
        internal byte Address;
    }

    /// <summary>
    /// Knows the configured controllers; a controller answers while a device of its model and
    /// address stands on its line in the devices file.
    /// </summary>
    public class FentevoHardwareManager
    {
        internal List<FentevoControllerContainer> Controllers = new List<FentevoControllerContainer>();

        public List<FentevoControllerContainer> GetControllerContainers()
        {
            List<SimulatedLine> installation = DevicesFile.Read();
            foreach (FentevoControllerContainer container in Controllers)
            {
                bool answers = installation.Any(l => l.Matches(container.Line) && l.Controllers.Any(c => c.Model == container.Model && c.Address == container.Address));
                container.DeviceStatus.Status = answers ? FentevoDeviceStatus.Statuses.OK : FentevoDeviceStatus.Statuses.NotResponding;
            }
            return Controllers;
        }

        public List<FentevoHardwareDiscoveryCommunicationLine> FindCommunicationLines(OperationProgress.OnProgress onProgress)
        {
            List<FentevoHardwareDiscoveryCommunicationLine> lines = DevicesFile.Read().Select(l => l.Line).ToList();
            onProgress?.Invoke(new OperationProgress { Progress = 100 });
            return lines;
        }

        /// <summary>
        /// The controllers that answer on the line, reported in steps when reportProgress is set.
        /// </summary>
        public List<FentevoHardwareDiscoveryController> FindControllers(FentevoHardwareDiscoveryCommunicationLine line, OperationProgress.OnProgress onProgress, bool reportProgress)
        {
            List<FentevoHardwareDiscoveryController> found = DevicesFile.Read().Where(l => l.Matches(line)).SelectMany(l => l.Controllers).ToList();
            for (int step = 1; reportProgress && step <= 4; step++)
                onProgress(new OperationProgress { Progress = step * 25 });
            return found;
        }
    }

    public class HardwareManager
    {
        public static readonly HardwareManager Instance = new HardwareManager();

        public FentevoHardwareManager JHM = new FentevoHardwareManager();

        /// <summary>
        /// Loads the communication lines and controllers from the database; with start set it
        /// reports their status.
        /// </summary>
        public void Init(bool start)
        {
            JHM.Controllers.Clear();
            if (!start)
                return;
            foreach (Communication line in HardwareRepository.GetHardware())
            {
                foreach (Controller controller in line.ControllersList)
                {
                    byte address;
                    byte.TryParse(controller.GetParameterValue("Address"), out address);
                    JHM.Controllers.Add(new FentevoControllerContainer
                    {
                        DeviceStatus = new FentevoDeviceStatus { ControllerId = controller.Id, Status = FentevoDeviceStatus.Statuses.NotResponding },
                        Line = HardwareRepository.CommunicationToDiscovery(line),
                        Model = controller.Type.ToString(),
                        Address = address
                    });
                }
            }
        }

        public void Shutdown()
        {
            JHM.Controllers.Clear();
        }
    }

    public class FentevoOperationChangeAddress
    {
        public readonly int NewAddress;

        public FentevoOperationChangeAddress(int newAddress)
        {
            NewAddress = newAddress;
        }
    }

    /// <summary>
    /// Carries the operation out on the controller's device when constructed; the simulated
    /// device answers at once, so the timeout is never reached.
    /// </summary>
    public class FentevoOperationGroup
    {
        public FentevoOperationGroup(FentevoOperationChangeAddress operation, int controllerId, int timeout, FentevoHardwareManager manager)
        {
            FentevoControllerContainer container = manager.Controllers.FirstOrDefault(c => c.DeviceStatus.ControllerId == controllerId);
            if (container != null)
                DevicesFile.ChangeAddress(container.Line, container.Model, container.Address, operation.NewAddress);
        }
    }
}
