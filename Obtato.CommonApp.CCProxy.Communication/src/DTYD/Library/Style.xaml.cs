/*
 * Declares a partial ResourceDictionary subclass whose constructor is empty, so it adds no
 * behavior here.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Library
{
    /// <summary>
    /// Style.xaml の相互作用ロジック
    /// </summary>
    public partial class Style : ResourceDictionary
    {
        public Style()
        {
        }
    }
}
