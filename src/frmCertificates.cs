using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Fentevo.Application.Managers;

namespace CodeksServiceManager
{
    public partial class frmCertificates : Form
    {
        public int Port { get; set; }

        /// <summary>
        /// Thumbprint of the selected row, filled on each HTTPS save just before binding.
        /// </summary>
        private string thumbprint;
        /// <summary>
        /// Decides the title, whether the protocol choice is shown, and whether saving goes on past
        /// the port binding to the config file.
        /// </summary>
        private CertificateUsage certificateUsage;

        public frmCertificates(CertificateUsage certificateUsage)
        {
            InitializeComponent();
            this.certificateUsage = certificateUsage;
            // Any other usage value leaves the title and the protocol controls as designed.
            switch (certificateUsage)
            {
                case CertificateUsage.CodeksService:
                    Text += " - Codeks service";
                    break;
                case CertificateUsage.EVem:
                    // This usage is always saved as HTTPS, so the protocol controls are hidden and
                    // disabled.
                    lblProtocolMode.Visible = false;
                    comboBoxProtocol.Enabled = false;
                    comboBoxProtocol.Visible = false;
                    Text += " - EVem";
                    break;
            }
        }

        private void frmCertificates_Load(object sender, EventArgs e)
        {
            // Only LocalMachine\My is listed, opened read-only because nothing is added to or
            // removed from the store.
            X509Store certStore = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            certStore.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 certificate in certStore.Certificates)
            {
                // The visible text flags certificates without a private key, but such rows can
                // still be selected.
                ListViewItem lvi = new ListViewItem((certificate.HasPrivateKey ? "" : "Private key missing - ") + certificate.GetNameInfo(X509NameType.SimpleName, false));
                // Name keeps the bare subject name without the prefix; on HTTPS, Save puts it into
                // the endpoint host.
                lvi.Name = certificate.GetNameInfo(X509NameType.SimpleName, false);
                lvi.SubItems.Add(certificate.GetNameInfo(X509NameType.SimpleName, true));
                // Only the first 12 characters of the locale-formatted expiry string are shown;
                // Substring throws if the string is shorter.
                lvi.SubItems.Add(certificate.GetExpirationDateString().Substring(0, 12));
                // Sub-item order matters: index 3 is the thumbprint Save reads, shown in a
                // zero-width column, and the serial number at index 4 has no column.
                lvi.SubItems.Add(certificate.Thumbprint);
                lvi.SubItems.Add(certificate.SerialNumber);
                lvCertificateList.Items.Add(lvi);
            }
            certStore.Close();

            XmlNode endpointConfigNode = CodeksConfigManager.GetEndpointConfigNode();
            XmlNamedNodeMap xnn = endpointConfigNode.Attributes;
            XmlAttribute address = (XmlAttribute)xnn.GetNamedItem("address");
            string serviceHostPrefix = address.Value.Substring(0, address.Value.IndexOf(":"));
            // Set HTTP or HTTPS according to the config
            comboBoxProtocol.SelectedIndex = comboBoxProtocol.Items.IndexOf(serviceHostPrefix.ToUpper());
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK even when the method returns early because no certificate
            // was selected or the binding failed.
            SaveCertificateCodeksService();
            
            DialogResult = DialogResult.OK;
            Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

       private void SaveCertificateCodeksService()
        {
            // CertificateUsage.EVem ignores the hidden combo box and is always treated as HTTPS;
            // other usages take the lower-cased selection.
            string protocol = certificateUsage == CertificateUsage.EVem ? "https" : comboBoxProtocol.SelectedItem.ToString().ToLower();

            XmlNode endpointConfigNode = CodeksConfigManager.GetEndpointConfigNode();
            XmlDocument document = endpointConfigNode.OwnerDocument;

            // The security element of the binding named webBinding; whether it exists decides if
            // one must be added for HTTPS.
            XmlNode oldSecurityNode = document.SelectSingleNode("//configuration//system.serviceModel//bindings//webHttpBinding//binding[@name='webBinding']//security");

            if (protocol == "http")
            {
                // Switching to HTTP only drops the security element; port bindings are left as
                // they are.
                if (oldSecurityNode != null) oldSecurityNode.ParentNode.RemoveChild(oldSecurityNode);
            }
            else if (protocol == "https")
            {
                    // Without a selected row, nothing is bound or saved, and the combo box is
                    // reset to HTTP.
                    if (lvCertificateList.SelectedItems.Count == 0)
                    {
                        MessageBox.Show("HTTPS is not possible without a certificate!");
                        comboBoxProtocol.SelectedIndex = comboBoxProtocol.Items.IndexOf("HTTP");
                        return;
                    }

                    bool unbinded = false;
                    string showResult;

                    // Any Certificate Hash line for the port means a binding exists, and it is
                    // deleted first so the add below does not hit an occupied ipport.
                    List<string> bindedCertificateHashes = GetBindedCertificateHashes(Port, out showResult);

                    if (bindedCertificateHashes.Count > 0)
                    {
                        string unbindResult;
                        //unbind it from port
                        unbinded = UnbindFromPort(Port, out unbindResult);
                    }

                    // SubItems[3] is the thumbprint filled at load.
                    thumbprint = lvCertificateList.SelectedItems[0].SubItems[3].Text;
                    //bind to port
                    string bindResult;

                    bool bindRes = BindToPort(Port, thumbprint, out bindResult);

                    if (bindRes)
                    {
                        // unbinded only picks the message wording; a failed delete is not reported
                        // on its own.
                        string mode = unbinded ? "changed" : "added";
                        MessageBox.Show("SSL Certificate successfully " + mode);
                    }
                    else
                    {
                        // Matches the netsh text for an ipport that already has a binding, e.g.
                        // when the earlier delete did not succeed.
                        if (bindResult.Contains("Cannot create a file when that file already exists"))
                            MessageBox.Show("Certificat already binded to port!");
                        else
                            MessageBox.Show(bindResult, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Without a bound certificate the config stays as it was.
                        return;
                    }

                    //endpoint security mode
                    if (oldSecurityNode == null)
                    {
                        // The security element is created only when missing; an existing one is
                        // kept whatever mode it holds.
                        XmlNode webBinding = document.SelectSingleNode("//configuration//system.serviceModel//bindings//webHttpBinding//binding[@name='webBinding']");
                        XmlElement newSecurity = document.CreateElement("security");
                        // Transport mode with clientCredentialType None gives HTTPS without asking
                        // clients for credentials.
                        newSecurity.SetAttribute("mode", "Transport");

                        XmlElement transport = document.CreateElement("transport");
                        transport.SetAttribute("clientCredentialType", "None");

                        newSecurity.AppendChild(transport);
                        webBinding.AppendChild(newSecurity);
                    }
            }

            // EVem only binds its certificate to its port; the service's config stays as it is.
            if (certificateUsage == CertificateUsage.EVem) return;

            // Rewrites the address of the node from CodeksConfigManager.GetEndpointConfigNode; the
            // second endpoint below gets the same treatment.
            XmlNamedNodeMap xnn = endpointConfigNode.Attributes;
            XmlAttribute address = (XmlAttribute)xnn.GetNamedItem("address");

            string serviceHostPostfix = address.Value.Substring(address.Value.IndexOf(":"), address.Value.Length - address.Value.IndexOf(":"));

            // Set the host to the selected certificate's name in the case of HTTPS to avoid "Cannot determine address namespace"
            if ("https" == protocol)
                serviceHostPostfix = serviceHostPostfix.Substring(0, 3) + lvCertificateList.SelectedItems[0].Name + serviceHostPostfix.Substring(serviceHostPostfix.LastIndexOf(':'));
            else // Set back in case of HTTP
                serviceHostPostfix = serviceHostPostfix.Substring(0, 3) + "localhost" + serviceHostPostfix.Substring(serviceHostPostfix.LastIndexOf(':'), serviceHostPostfix.Length - serviceHostPostfix.LastIndexOf(':'));

            address.Value = comboBoxProtocol.SelectedItem.ToString().ToLower() + serviceHostPostfix;

            // The endpoint of the service selected by its name attribute is rewritten the same
            // way, so both addresses agree.
            endpointConfigNode = document.SelectSingleNode("//configuration//system.serviceModel//services//service[@name='Fentevo.Rest.CodeksWebAPI']//endpoint");
            xnn = endpointConfigNode.Attributes;
            address = (XmlAttribute)xnn.GetNamedItem("address");

            serviceHostPostfix = address.Value.Substring(address.Value.IndexOf(":"), address.Value.Length - address.Value.IndexOf(":"));

            // Set the host to the selected certificate's name in the case of HTTPS to avoid "Cannot determine address namespace"
            if ("https" == protocol)
                serviceHostPostfix = serviceHostPostfix.Substring(0, 3) + lvCertificateList.SelectedItems[0].Name + serviceHostPostfix.Substring(serviceHostPostfix.LastIndexOf(':'));
            else // Set back in case of HTTP
                serviceHostPostfix = serviceHostPostfix.Substring(0, 3) + "localhost" + serviceHostPostfix.Substring(serviceHostPostfix.LastIndexOf(':'), serviceHostPostfix.Length - serviceHostPostfix.LastIndexOf(':'));

            address.Value = comboBoxProtocol.SelectedItem.ToString().ToLower() + serviceHostPostfix;

            // The document, including any security element change, is written only here, so every
            // early return leaves the file untouched.
            string configName = CodeksConfigManager.GetConfigFileName();
            document.Save(configName);
            
        }
        //(Int32). Port to bind
        //(String).thumbprint value of certificate
        public static bool BindToPort(Int32 port, String thumbprint, out string commandResult)
        {
            String command;

            // The appid passed to netsh is this assembly's GuidAttribute in braces; indexing [0]
            // requires that attribute to exist.
            Assembly assm = Assembly.GetExecutingAssembly();
            GuidAttribute attr = (GuidAttribute)assm.GetCustomAttributes(typeof(GuidAttribute), true)[0];
            string id = attr.Value;

            string guid = "{" + id + "}";

            command = "http add sslcert ipport=0.0.0.0:" + port.ToString() + " certhash=" + thumbprint + "\u200E\u200E appid=" + guid;

            command = Regex.Replace(command, @"[^\u0000-\u007F]", string.Empty);

            var psi = new ProcessStartInfo("netsh", command);
            psi.RedirectStandardOutput = true;
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;

            Process proc = Process.Start(psi);

            commandResult = "";
            // Standard output is drained before WaitForExit so a full pipe cannot block netsh;
            // only stdout is captured, each line ending with "\n".
            while (!proc.StandardOutput.EndOfStream)
            {
                commandResult += proc.StandardOutput.ReadLine() + "\n";
            }
            proc.WaitForExit();

            // Success is judged by netsh's output text alone.
            return commandResult.Contains("SSL Certificate successfully added");
        }

        public static bool UnbindFromPort(Int32 port, out string commandResult)
        {
            String command = "http delete sslcert ipport=0.0.0.0:" + port.ToString();
            var psi = new ProcessStartInfo("netsh", command);
            psi.RedirectStandardOutput = true;
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            Process proc = Process.Start(psi);
            commandResult = "";

            while (!proc.StandardOutput.EndOfStream)
            {
                // Lines are joined without separators, which is enough for the Contains check
                // below.
                commandResult += proc.StandardOutput.ReadLine();
            }
            proc.WaitForExit();

            bool result = commandResult.Contains("SSL Certificate successfully deleted");
            return result;
        }
        //(Int32) Port to inspect
        public static List<string> GetBindedCertificateHashes(Int32 port, out string commandResult)
        {
            List<string> certificateHashes = new List<string>();

            string command = "http show sslcert ipport=0.0.0.0:" + port.ToString();

            var psi = new ProcessStartInfo("netsh", command);
            psi.RedirectStandardOutput = true;
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;

            Process proc = Process.Start(psi);

            commandResult = "";
            while (!proc.StandardOutput.EndOfStream)
            {
                string line = proc.StandardOutput.ReadLine();

                if (line.Contains("Certificate Hash"))
                {
                    // A line such as "    Certificate Hash    : ab12" yields "ab12"; output
                    // without a binding gives an empty list.
                    certificateHashes.Add(line.Split(':')[1].Trim());
                }

                commandResult += line;
            }
            proc.WaitForExit();

            return certificateHashes;
        }
    }
}
