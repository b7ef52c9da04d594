/*
 * Placeholder print model whose name is always an empty string.
 */
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    public class NullModelForPrint:NotifyPropertyChangedObject,IModelForPrint
    {
        public string Name { get { return string.Empty; } }
    }
}
