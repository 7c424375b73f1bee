/*
 * Identifies the two kinds of certificate use the service manager handles.
 */
namespace CodeksServiceManager
{
    public enum CertificateUsage
    {
        CodeksService = 0,
        EVem = 1,
    }
}
