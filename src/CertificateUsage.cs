using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Management;
using Fentevo.CustomCryptoKeys;
using Fentevo.FentevoLib.Logger;

namespace CodeksServiceManager
{
    /// <summary>
    /// Used to choose which service a certificate applies to. The numeric values are fixed
    /// explicitly.
    /// </summary>
    public enum CertificateUsage
    {
        CodeksService = 0,
        EVem = 1,
    }
}
