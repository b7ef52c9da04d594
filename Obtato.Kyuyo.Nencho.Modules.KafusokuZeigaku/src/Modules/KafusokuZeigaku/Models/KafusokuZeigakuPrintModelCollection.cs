using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models
{
#if DEBUG
#endif

    /// <summary>
    /// 過不足税額の印刷時、およびPrintPreview時の情報を保持するコントローラクラス
    /// </summary>
    public class KafusokuZeigakuPrintModelCollection<T> : SelectablePrintModel<T>
    {
        /// <summary>
        /// 初期化メソッド。
        /// </summary>
        /// <param name="sourceCollection">帳票に必要なデータが入ったコレクション</param>
        /// <param name="page">印刷用FrameworkElementを継承した名ユーザーコントロール</param>
        /// <param name="pageModel">印刷ページコントロールモデル</param>
        /// <param name="hfModel">ヘッダーフッターモデル</param>
        public KafusokuZeigakuPrintModelCollection(KafusokuZeigakuModelCollection sourceCollection,
                                                     IFlexiblePrintPage page,
                                                     PageControlModel pageModel,
                                                     HeaderFooterModel hfModel)
            : base(page, pageModel, hfModel)
        {
            //IModelForPrintのみ入っている
            this._totalModelCount = sourceCollection.ModelForPrintEnum.Count();
        }

        /// <summary>
        /// 表示用データの取得。
        /// </summary>
        /// <typeparam name="M">ObservableCollection内で表す型</typeparam>
        /// <param name="source">印刷用データソース</param>
        /// <returns></returns>
        protected override System.Collections.Generic.IEnumerable<M> GetDataSourceForPreview<M>(List<M> source)
        {
            return base.GetDataSourceForPreview(source);
        }

        /// <summary>
        /// 印刷用データの取得。
        /// </summary>
        /// <typeparam name="M">ObservableCollection内で表す型</typeparam>
        /// <param name="source">印刷用データソース</param>
        /// <returns></returns>
        protected override System.Collections.Generic.IEnumerable<M> GetDataSourceForPrint<M>(List<M> source)
        {
            return base.GetDataSourceForPrint(source);
        }
    }
}
