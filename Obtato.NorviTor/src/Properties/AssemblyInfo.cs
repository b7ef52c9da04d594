using System.Reflection;

[assembly: AssemblyTitle("Obtato.NorviTor")]
[assembly: AssemblyVersion("1.0.0.0")]
// FireworkContext sends this file version to the self-update service.
[assembly: AssemblyFileVersion("1.0.0.0")]
