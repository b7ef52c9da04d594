/*
 * Print form for the government-specified dedicated paper; it only supplies its display name and
 * leaves page setup to the base class, while the plain-paper form forces A4.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;


namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.PrintForm
{
    /// <summary>
    /// 扶養控除等申告書で使用する専用紙種類のフォーマット。
    /// </summary>
    public class FuyokojoKanchoPrintForm : FuyokojoPrintFormBase
    {
        /// <summary>
        /// 種類名
        /// </summary>
        public override string FormName
        {
            get { return "官庁指定用紙(専用紙)"; }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="container">ユニティコンテナ。</param>
        public FuyokojoKanchoPrintForm(IUnityContainer container)
            : base(container)
        {
        }

    }
}
