/*
 * Supplies the header/footer print settings for the list print by reading them from the model
 * collection registered in the Unity container, instead of holding its own copy.
 */
using System.Runtime.InteropServices;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Config;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    /// <summary>
    /// 印刷ビューの用紙情報プロパティ
    /// </summary>
    [ComVisible(false)]
    public class MynumberIchiranHeaderFooterModel : HeaderFooterPrintModel
    {
        protected override HeaderFooterPrintConfig Config
        {
            get
            {
                // Resolves the "マイナンバー一覧" registration on every read. The resolved object must be
                // a MynumberIchiranModelCollection, or the cast yields null and reading Config
                // throws NullReferenceException.
                return (localContainer.Resolve<IModelCollectionForPrint>("マイナンバー一覧") as MynumberIchiranModelCollection).Config;
            }
        }

        /// <summary>
        /// モデルクラス
        /// </summary>
        public MynumberIchiranHeaderFooterModel(IUnityContainer container)
            : base(container)
        {
        }
    }//end of class
}//end of namespace
