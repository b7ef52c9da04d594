/*
 * The default writer set, listing PDFWriter and XpsPrinter for IWriterUtil.GetAllWritersFromType
 * to instantiate on each enumeration.
 */
using System.Collections.Generic;
using Obtato.CommonApp.Print.OutputDevice.Xps;
using Obtato.CommonApp.Print.OutputDevice.PDF;

namespace Obtato.CommonApp.Print.OutputDevice
{
    public class SimpleWriterFactory : IWriterFactory
    {
        public IEnumerable<IWriter> GetAllWriters()
        {
            return IWriterUtil.GetAllWritersFromType(
                typeof(PDFWriter),
                typeof(XpsPrinter)
            );
        }
    }
}
