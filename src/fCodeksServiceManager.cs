/*
 * Main window of the service manager: five buttons, each opening one tool form as a modal dialog.
 * The constructor lays out the buttons, configures log4net from the application config and creates
 * a DomainInitializer with the language and the crypto key file location. The statistic-type and
 * crypto-key handlers pass the first Administrator row to their forms. The two certificate
 * handlers pass a port read from an endpoint in the service's configuration document.
 */
using System;
using System.Configuration;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml;
using CodeksServiceManager.SimpleHardwareEditor;
using Fentevo.Application.Managers;
using Fentevo.Domain;
using Fentevo.DomainMapper;

namespace CodeksServiceManager
{
    /// <summary>
    /// The main window: one button per tool.
    /// </summary>
    public class fCodeksServiceManager : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(fCodeksServiceManager));

        /// <summary>
        /// Read once per window. Program calls the same method for the first-run editor, so a
        /// missing or empty DefaultLanguage gives en in both places.
        /// </summary>
        private readonly string language = GetDefaultLanguage();

        public fCodeksServiceManager()
        {
            Text = "Codeks service manager";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(260, 212);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            AddButton(0, "Certificates - Codeks service", btnCertificatesService_Click);
            AddButton(1, "Certificates - EVem", btnCertificatesEVem_Click);
            AddButton(2, "Change statistic type", btnChangeStatisticType_Click);
            AddButton(3, "Crypto keys", btnCryptoKeys_Click);
            AddButton(4, "Hardware editor", btnHardwareEditor_Click);

            log4net.Config.XmlConfigurator.Configure();
            new DomainInitializer(null, language, CodeksConfigManager.GetCryptoKeyFileLocation());
        }

        internal static string GetDefaultLanguage()
        {
            string language = ConfigurationManager.AppSettings["DefaultLanguage"];
            return string.IsNullOrEmpty(language) ? "en" : language;
        }

        private void AddButton(int row, string text, EventHandler click)
        {
            // Example: row 2 sits at Top 92 and is named btn2. Rows 0 to 4 span pixels 12 to 202,
            // inside the 212-pixel client height.
            Button button = new Button { Text = text, Left = 12, Top = 12 + row * 40, Width = 236, Height = 30, Name = "btn" + row };
            button.Click += click;
            Controls.Add(button);
        }

        /// <summary>
        /// True when the Codeks service is stopped; otherwise the user is told to stop it first.
        /// </summary>
        public static bool CheckServiceStopped()
        {
            // The name comes from the ServiceName app setting, else CodeksService. Reading Status
            // throws if no such service is installed.
            ServiceController service = new ServiceController(ConfigurationManager.AppSettings["ServiceName"] ?? "CodeksService");
            // Any state other than Stopped, StopPending included, counts as running.
            if (service.Status == ServiceControllerStatus.Stopped)
                return true;
            log.Info("Service " + service.ServiceName + " is " + service.Status + ".");
            MessageBox.Show("Stop the " + service.ServiceName + " service first!", "Service is running", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private static Administrator GetAdministrator()
        {
            // First throws InvalidOperationException when the Administrators table is empty. With
            // several rows the lowest Id wins, since Select orders by Id.
            return FentevoObjectCollection<Administrator>.GetAll().First();
        }

        private static int GetPort(XmlNode endpoint)
        {
            // An address with no explicit port yields the scheme's default, for example 443 for
            // https.
            return new Uri(endpoint.Attributes["address"].Value).Port;
        }

        private void btnCertificatesService_Click(object sender, EventArgs e)
        {
            using (frmCertificates frm = new frmCertificates(CertificateUsage.CodeksService))
            {
                frm.Port = GetPort(CodeksConfigManager.GetEndpointConfigNode());
                frm.ShowDialog(this);
            }
        }

        private void btnCertificatesEVem_Click(object sender, EventArgs e)
        {
            // The EVem endpoint is looked up in the same XML document as the Codeks service
            // endpoint. If the XPath matches nothing, endpoint is null and GetPort throws.
            XmlNode endpoint = CodeksConfigManager.GetEndpointConfigNode().OwnerDocument
                .SelectSingleNode("//configuration//system.serviceModel//services//service[@name='Fentevo.Rest.CodeksWebAPI']//endpoint");
            using (frmCertificates frm = new frmCertificates(CertificateUsage.EVem))
            {
                frm.Port = GetPort(endpoint);
                frm.ShowDialog(this);
            }
        }

        private void btnChangeStatisticType_Click(object sender, EventArgs e)
        {
            // GetAdministrator queries the database before the form is built, so an empty
            // Administrators table throws before any dialog appears.
            using (frmChangeStatisticType frm = new frmChangeStatisticType(GetAdministrator()))
                frm.ShowDialog(this);
        }

        private void btnCryptoKeys_Click(object sender, EventArgs e)
        {
            using (frmCustomV9CommKeys frm = new frmCustomV9CommKeys(GetAdministrator(), language))
                frm.ShowDialog(this);
        }

        private void btnHardwareEditor_Click(object sender, EventArgs e)
        {
            using (SimpleHardwareEditorForm frm = new SimpleHardwareEditorForm(false, language))
                frm.ShowDialog(this);
        }
    }
}
