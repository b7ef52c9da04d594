using System.Runtime.CompilerServices;

// The tests run the internal smart-service clients (polling, settings) as the workflows do.
[assembly: InternalsVisibleTo("Obtato.Tests")]
