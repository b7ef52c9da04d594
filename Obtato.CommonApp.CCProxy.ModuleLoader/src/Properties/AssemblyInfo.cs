using System.Runtime.CompilerServices;

// ModulePathManager is internal; the communication assembly and the message center client build
// against this one copy instead of their own.
[assembly: InternalsVisibleTo("Obtato.CommonApp.CCProxy.Communication")]
[assembly: InternalsVisibleTo("YmMcClient")]
