using System.Reflection;
using System.Resources;
using System.Security;

using SELRENO;

[assembly: System.Reflection.AssemblyTitle("Sample K-12 Semester Certificate Writer")]
[assembly: System.Reflection.AssemblyDescription("Certificate of Achievement by semester writer on PDF")]
[assembly: System.Reflection.AssemblyConfiguration("Release")]
[assembly: System.Reflection.AssemblyCompany("")]
[assembly: System.Reflection.AssemblyProduct("")]
[assembly: System.Reflection.AssemblyCopyright("")]
[assembly: System.Reflection.AssemblyTrademark("")]
[assembly: System.Reflection.AssemblyCulture("")]
[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]
