// Stand-in for the Windows service control manager (System.ServiceProcess.ServiceController, which
// mono does not implement). The state of every service is the variable CODEKS_SERVICE_STATUS, else
// the ServiceStatus setting, else Stopped.
using System;
using System.Configuration;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController
    {
        public ServiceController(string serviceName)
        {
            ServiceName = serviceName;
        }

        public string ServiceName { get; }

        public ServiceControllerStatus Status
        {
            get
            {
                string status = Environment.GetEnvironmentVariable("CODEKS_SERVICE_STATUS") ?? ConfigurationManager.AppSettings["ServiceStatus"] ?? "Stopped";
                return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), status, true);
            }
        }
    }
}
