/*
 * Declares the contract between the basic-settings screen and its presenter. The view reads and
 * edits the BindData_ properties, while the methods load owner and office data, recompute
 * deductions, validate, save, cancel and open help. KihonSetteiPresenter fills every BindData_
 * property and 当年度版設定画面を表示 in its constructor, so a view can bind to them as soon as it receives
 * the presenter.
 */
using Obtato.Kaikei.Shotoku.Data;
using static Obtato.Kaikei.Shotoku.Data.申告設定;

namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    /// <summary>
    /// 基本設定画面のプレゼンタに用意するインターフェイスです。
    /// </summary>
    public interface IKihonSetteiPresenter
    {
        #region プロパティ

        IKihonSetteiView View
        {
            get;
        }

        表示設定_V2_0 BindData_表示設定
        {
            get;
            set;
        }

        Obtato.Kaikei.Shotoku.Data.申告設定.事業主_V3_0 BindData_事業主
        {
            get;
            set;
        }

        Obtato.Kaikei.Shotoku.Data.申告設定.事業所情報 BindData_事業所
        {
            get;
            set;
        }

        Obtato.Kaikei.Shotoku.Data.申告設定.依頼税理士 BindData_依頼税理士
        {
            get;
            set;
        }

        Obtato.Kaikei.Shotoku.Data.申告設定.控除額設定 BindData_控除額
        {
            get;
            set;
        }

        Obtato.Kaikei.Shotoku.Data.申告設定.帳票選択 BindData_帳票選択
        {
            get;
            set;
        }

        /// <summary>
        /// 画面が当年度版かどうか
        /// </summary>
        bool 当年度版設定画面を表示
        {
            get;
        }

        /// <summary>
        /// 操作ナビを使用するかどうか
        /// </summary>
        bool BindData_操作ナビを使用する
        {
            get;
            set;
        }

        System.DateTime? BindData_集計期間_自
        {
            get;
            set;
        }

        System.DateTime? BindData_集計期間_至
        {
            get;
            set;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 総所得金額等の所得金額控除額の再計算を行います。
        /// 算出した所得控除額は、BindData_控除額.青色申告特別控除を設定する形で
        /// 参照できます。
        /// </summary>
        void CalculateKoujogaku();

        /// <summary>
        /// Replaces BindData_事業主 with what the model imports from the current value; the
        /// implementation requires the model to return a 事業主_V3_0.
        /// </summary>
        void LoadJigyounushiData();

        void LoadJigyoshoData();

        /// <summary>
        /// 変更した各種設定の内容を切り替え先（決算書編集画面、申告書編集画面）に反映させます。
        /// </summary>
        /// <returns></returns>
        bool Save();

        void Cancel();

        /// <summary>
        /// True only when both accounting-period dates in BindData_表示設定 are set and the start is
        /// later than the end; a missing date is not reported as an error.
        /// </summary>
        bool HasError();

        void ShowHelp();

        #endregion
    }
}
