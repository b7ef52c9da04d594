using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Obtato.Tests")]
