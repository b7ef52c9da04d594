/*
 * Grid row for a local government entry. It shows the wrapped model's name and carries the display
 * order that the collection supplies at construction.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Nencho.Obtato.Kyuyo.ServiceContract;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    public class LocalGovernmentGridViewModel:GridViewModelBase
    {
        /// <summary>
        /// Throws InvalidCastException if the wrapped model is not an
        /// ILocalGovernmentModelForPrint.
        /// </summary>
        public ILocalGovernmentModelForPrint ModelForPrint { get { return (ILocalGovernmentModelForPrint)base.ModelForPrint; } }
        public string 名前 { get { return ModelForPrint.Name; } }

        private long _表示順;
        public long 表示順 { get { return _表示順; } }

        public LocalGovernmentGridViewModel(IModelForPrint modelForPrint, IUnityContainer container, long 表示順):base(modelForPrint,container)
        { _表示順 = 表示順; }

    }
}
