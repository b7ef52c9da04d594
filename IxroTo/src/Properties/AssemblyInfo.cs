using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("IxroTo")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

// ProtectCode is internal; the parts that pass its key to the workflow services see it.
[assembly: InternalsVisibleTo("Obtato.NorviTor")]
[assembly: InternalsVisibleTo("Obtato.YmUtil")]
[assembly: InternalsVisibleTo("Obtato.YmActivate")]
[assembly: InternalsVisibleTo("YmUpdate")]
[assembly: InternalsVisibleTo("YmUpdateAgent")]
[assembly: InternalsVisibleTo("YmUpdateBatch")]
[assembly: InternalsVisibleTo("YmUpdateWorker")]
