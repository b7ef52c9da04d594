/*
 * Yields the writers available for output, as IWriter instances.
 */
namespace Obtato.CommonApp.Print.OutputDevice
{
    using System.Collections.Generic;

    public interface IWriterFactory
    {
        IEnumerable<IWriter> GetAllWriters();
    }
}
