using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("BrileNex")]
[assembly: AssemblyVersion("9.0.10.5")]
[assembly: InternalsVisibleTo("EnterpriseService")]
[assembly: InternalsVisibleTo("EnterpriseServiceMgr")]
[assembly: InternalsVisibleTo("Client")]
[assembly: InternalsVisibleTo("TdsClient")]
[assembly: InternalsVisibleTo("BrileNex.Tests")]
