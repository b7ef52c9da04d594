using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    /// <summary>
    /// 印刷データモデル(ヘッダーまたはフッターがNorNullのときの代替モデル)
    /// </summary>
    [ComVisible(false)]
    public class NullModelForPrint : NotifyPropertyChangedObject, IModelForPrint
    {
        /// <summary>
        /// Always empty. This model stands in where a header or footer model is absent.
        /// </summary>
        public string Name { get { return string.Empty; } }
    }//end of class
}//end of namespace
