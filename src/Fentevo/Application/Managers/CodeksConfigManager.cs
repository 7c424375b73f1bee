using System.Configuration;
using System.Xml;
using Fentevo.FentevoLib.Utils;

namespace Fentevo.Application.Managers
{
    /// <summary>
    /// Reads the service's config file, named by the ServiceConfigFile setting (beside the exe
    /// unless the path is absolute).
    /// </summary>
    public static class CodeksConfigManager
    {
        public static string GetConfigFileName()
        {
            return JDirectory.GetExecutingAssemblyLocation(ConfigurationManager.AppSettings["ServiceConfigFile"] ?? "CodeksService.config");
        }

        private static XmlDocument LoadConfig()
        {
            XmlDocument document = new XmlDocument();
            document.Load(GetConfigFileName());
            return document;
        }

        /// <summary>
        /// The endpoint of the service, in a document freshly read from the file.
        /// </summary>
        public static XmlNode GetEndpointConfigNode()
        {
            return LoadConfig().SelectSingleNode("//configuration//system.serviceModel//services//service[@name='Fentevo.CodeksService']//endpoint");
        }

        public static string GetCryptoKeyFileLocation()
        {
            return JDirectory.GetExecutingAssemblyLocation(GetAppSetting("CryptoKeyFile"));
        }

        internal static string GetAppSetting(string key)
        {
            XmlElement setting = (XmlElement)LoadConfig().SelectSingleNode("//configuration/appSettings/add[@key='" + key + "']");
            return setting?.GetAttribute("value");
        }
    }
}
