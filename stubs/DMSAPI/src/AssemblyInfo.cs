// Stand-in for the DMS COM server: the program requires the DMS program's file version to be at
// least 6.0.4 (OBIRConfigurationManager.IsDMSSupportVersion); install-dms.sh points the registry at
// this assembly.
using System.Reflection;

[assembly: AssemblyTitle("DMSAPI")]
[assembly: AssemblyProduct("DMS stand-in")]
[assembly: AssemblyVersion("6.0.4.0")]
[assembly: AssemblyFileVersion("6.0.4.0")]
