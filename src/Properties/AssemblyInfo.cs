using System.Runtime.InteropServices;

// frmCertificates.BindToPort binds the SSL certificates with this id as the netsh appid.
[assembly: Guid("6f1b2a4e-3c5d-4e7f-9a8b-1c2d3e4f5a6b")]

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CodeksServiceManager.Tests")]
