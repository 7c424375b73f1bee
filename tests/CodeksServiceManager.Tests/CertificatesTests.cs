/*
 * Tests the certificate window against the local machine's certificate store. The constructor runs
 * before each test and makes two fresh self-signed certificates, and Dispose removes them
 * afterwards. The constructor also sets PATH so the form's netsh calls run a script that keeps its
 * SSL bindings in the file named by NETSH_SSLCERT_FILE. Save drives frmCertificates as a user
 * would and returns the messages it showed. Addresses reads back the service's endpoint addresses
 * and web binding security mode, and the bindings file shows which thumbprint each port got.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml;
using Fentevo.Application.Managers;
using Xunit;

namespace CodeksServiceManager.Tests
{
    /// <summary>
    /// Two certificates of the local machine's Personal store, one without its private key, put
    /// there with openssl and mono's certmgr; netsh is the stand-in in stubs/.
    /// </summary>
    public class CertificatesTests : IDisposable
    {
        /// <summary>
        /// A random eight-character suffix keeps this test's common names apart from other
        /// certificates in the shared machine store; the form lists certificates by these names, so
        /// the tests find theirs by them.
        /// </summary>
        private readonly string name = "codeks-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly X509Certificate2 withKey, withoutKey;
        private readonly string bindings = Path.Combine(Harness.WorkDir, "sslcert");

        public CertificatesTests()
        {
            Harness.UseDatabase();
            withKey = MakeCertificate(name + "-a", true);
            withoutKey = MakeCertificate(name + "-b", false);
            Environment.SetEnvironmentVariable("NETSH_SSLCERT_FILE", bindings);
            // Puts the directory holding stubs/netsh ahead of the rest of PATH, joined with the
            // Unix colon separator, so the form runs that netsh.
            Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(Harness.SourceFile("stubs/netsh")) + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public void Dispose()
        {
            // xUnit builds a new instance for each test, so each test removes exactly the two
            // certificates its own constructor added.
            X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(withKey);
            store.Remove(withoutKey);
            store.Close();
        }

        private static void Run(string program, string arguments)
        {
            // Standard output is read to the end before waiting, so a full pipe cannot stall the
            // child; any nonzero exit fails the test.
            Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }

        private static X509Certificate2 MakeCertificate(string commonName, bool privateKey)
        {
            string path = Path.Combine(Harness.WorkDir, commonName);
            // Self-signed RSA 2048 certificate with subject CN=commonName and an unencrypted key
            // (-nodes), written as .key and .pem in the work directory.
            Run("openssl", "req -x509 -newkey rsa:2048 -nodes -days 30 -subj /CN=" + commonName + " -keyout " + path + ".key -out " + path + ".pem");
            Run("openssl", "x509 -in " + path + ".pem -outform der -out " + path + ".cer");
            Run("certmgr", "-add -c -m My " + path + ".cer");
            // Loaded from the DER file, this object has no private key; the tests use it only for
            // its thumbprint and for removal from the store.
            X509Certificate2 certificate = new X509Certificate2(path + ".cer");
            if (privateKey)
            {
                // The key reaches the store through a PKCS#12 file protected by the password pw;
                // -legacy asks OpenSSL 3 for the older PKCS#12 encryption.
                Run("openssl", "pkcs12 -export -legacy -in " + path + ".pem -inkey " + path + ".key -out " + path + ".pfx -passout pass:pw");
                Run("certmgr", "-importKey -c -m -p pw My " + path + ".pfx");
                // Mono cannot load a stored key one of whose numbers is a byte short; such a key is made again.
                X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadWrite);
                bool loaded = store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false)[0].HasPrivateKey;
                if (!loaded)
                    store.Remove(certificate);
                store.Close();
                // The retry runs openssl again, so it gets a new key and thumbprint and overwrites
                // the files of this name.
                if (!loaded)
                    return MakeCertificate(commonName, true);
            }
            return certificate;
        }

        private static string[] Addresses()
        {
            XmlDocument config = CodeksConfigManager.GetEndpointConfigNode().OwnerDocument;
            // Every endpoint address in document order, then the webBinding security mode, or null
            // when it has none; under HTTP that gives the two localhost addresses and null.
            return config.SelectNodes("//endpoint/@address").Cast<XmlAttribute>().Select(a => a.Value)
                .Concat(new[] { config.SelectSingleNode("//binding[@name='webBinding']/security/@mode")?.Value }).ToArray();
        }

        /// <summary>
        /// Opens the service's window, picks the certificate (or none) and protocol, saves.
        /// </summary>
        private static System.Collections.Generic.List<string> Save(string protocol, string certificate, CertificateUsage usage = CertificateUsage.CodeksService, int port = 8090)
        {
            using (frmCertificates form = new frmCertificates(usage) { Port = port })
            {
                form.Show();
                ListView list = Harness.Get<ListView>(form, "lvCertificateList");
                // Every item's selection is set, so a null certificate leaves none chosen.
                foreach (ListViewItem item in list.Items)
                    item.Selected = item.Text == certificate;
                ComboBox combo = Harness.Get<ComboBox>(form, "comboBoxProtocol");
                // IndexOf gives -1 for a protocol the box lacks, which clears the selection.
                combo.SelectedIndex = combo.Items.IndexOf(protocol);
                return Harness.WithDialogs(() => Harness.Get<Button>(form, "bSave").PerformClick(), Harness.Answer(DialogResult.OK));
            }
        }

        [Fact]
        public void HttpsBindsTheChosenCertificateAndHttpPutsLocalhostBack()
        {
            using (frmCertificates evem = new frmCertificates(CertificateUsage.EVem))
            {
                evem.Show();
                Assert.False(Harness.Get<ComboBox>(evem, "comboBoxProtocol").Visible);
                string[] listed = Harness.Get<ListView>(evem, "lvCertificateList").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                Assert.Contains(name + "-a", listed);
                Assert.Contains("Private key missing - " + name + "-b", listed);
            }

            // With the binding file pointed elsewhere, netsh fails and its error text reaches the
            // user, while the config keeps its HTTP addresses and no security mode.
            Environment.SetEnvironmentVariable("NETSH_SSLCERT_FILE", Path.Combine(bindings, "missing"));
            Assert.Equal(new[] { "\nSSL Certificate add failed, Error: 5\nAccess is denied.\n\n" }, Save("HTTPS", name + "-a"));
            Assert.Equal(new[] { "http://localhost:8090/CodeksService", "http://localhost:8091/api", null }, Addresses());
            Environment.SetEnvironmentVariable("NETSH_SSLCERT_FILE", bindings);

            Assert.Equal(new[] { "SSL Certificate successfully added" }, Save("HTTPS", name + "-a"));
            Assert.Equal(new[] { "https://" + name + "-a:8090/CodeksService", "https://" + name + "-a:8091/api", "Transport" }, Addresses());
            Assert.StartsWith("0.0.0.0:8090 " + withKey.Thumbprint + " {", File.ReadAllText(bindings));

            // Port 8090 is already bound, so choosing the keyless certificate reports a change and
            // rebinds the port to its thumbprint.
            Assert.Equal(new[] { "SSL Certificate successfully changed" }, Save("HTTPS", "Private key missing - " + name + "-b"));
            Assert.StartsWith("0.0.0.0:8090 " + withoutKey.Thumbprint + " {", File.ReadAllText(bindings));

            string[] bound = Addresses();
            Assert.Equal(new[] { "https://" + name + "-b:8090/CodeksService", "https://" + name + "-b:8091/api", "Transport" }, bound);
            // HTTPS without a certificate is refused and the HTTPS addresses stay as they were.
            Assert.Equal(new[] { "HTTPS is not possible without a certificate!" }, Save("HTTPS", null));
            Assert.Equal(bound, Addresses());

            // Going back to HTTP shows no message and restores the localhost addresses; the
            // binding file keeps one line, so the binding is neither removed nor doubled.
            Assert.Empty(Save("HTTP", null));
            Assert.Equal(new[] { "http://localhost:8090/CodeksService", "http://localhost:8091/api", null }, Addresses());
            Assert.Single(File.ReadAllLines(bindings));
        }

        [Fact]
        public void EVemBindsTheChosenCertificateToItsPortAndLeavesTheServiceConfig()
        {
            // EVem binds its own port 8091, and the service config keeps its HTTP addresses
            // whatever protocol is passed.
            Assert.Equal(new[] { "SSL Certificate successfully added" }, Save("HTTP", name + "-a", CertificateUsage.EVem, 8091));
            // Only the first two space-separated fields, address:port and thumbprint, are
            // compared.
            Assert.Equal("0.0.0.0:8091 " + withKey.Thumbprint, string.Join(" ", File.ReadAllText(bindings).Split(' ').Take(2)));
            Assert.Equal(new[] { "http://localhost:8090/CodeksService", "http://localhost:8091/api", null }, Addresses());
        }

        [Fact]
        public void HttpsWithAKeylessCertificateWritesItsOwnNameAndTheWindowsStillOpen()
        {
            Assert.Equal(new[] { "SSL Certificate successfully added" }, Save("HTTPS", "Private key missing - " + name + "-b"));
            Assert.Equal(new[] { "https://" + name + "-b:8090/CodeksService", "https://" + name + "-b:8091/api", "Transport" }, Addresses());
            using (fCodeksServiceManager main = new fCodeksServiceManager())
            {
                main.Show();
                // Each button must still open a certificate window while the config is on HTTPS;
                // the handler records the window, closes it and returns true.
                foreach (string button in new[] { "btn0", "btn1" })
                {
                    Form opened = null;
                    Harness.WithDialogs(() => ((Button)main.Controls[button]).PerformClick(), f => { opened = f; f.Close(); return true; });
                    Assert.IsType<frmCertificates>(opened);
                }
            }
        }
    }
}
