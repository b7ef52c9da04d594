/*
 * Supplies the writers that ask the user for a target file: a PDF printer and an XPS writer, each
 * found through IWriterUtil.GetAllWritersFromType, with the factory's Dialog handed to each one
 * that derives from FileDialogableWriterBase.
 */
using System.Collections.Generic;
using Obtato.CommonApp.Print.OutputDevice.PDF;
using Obtato.CommonApp.Print.OutputDevice.Xps;

namespace Obtato.CommonApp.Print.OutputDevice
{
    public class FileDialogableWriterFactory : IWriterFactory
    {
        public PrintFileDialogBase Dialog { get; set; }
        
        public IEnumerable<IWriter> GetAllWriters()
        {
            var list = IWriterUtil.GetAllWritersFromType(
                typeof(FileDialogablePDFPrinter),
                typeof(FileDialogableXpsDocumentWriter)
            );

            // The loop runs lazily, so each writer gets whatever Dialog holds when it is
            // enumerated, not when GetAllWriters was called; other writers pass through unchanged.
            foreach (var item in list)
            {
                var dialogable = item as FileDialogableWriterBase;
                if (dialogable != null)
                {
                    dialogable.FileSaveDialog = this.Dialog;
                }

                yield return item;
            }
        }
    }
}
