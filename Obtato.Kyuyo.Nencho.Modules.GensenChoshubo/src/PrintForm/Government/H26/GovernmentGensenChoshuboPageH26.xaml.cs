/*
 * Code-behind for the H26 government-form print page. It passes the elements named in its XAML to
 * the base class through overrides: the GensenChoshubo print page and the LayerForm, LayerNencho
 * and LayerPayment layers. Those fields are set only by InitializeComponent, which runs after the
 * base constructor, so a base constructor that read these properties would get null.
 */
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H26
{
    /// <summary>
    /// <para>クラス名：官庁指定用紙  当年 印刷ページクラス</para>
    /// <para>説　　明：</para>
    /// <para>作　　成：</para>
    /// <para>更　　新：H22.7.13  静的レイヤー、フォームレイヤーの実装方式が変更</para>
    /// </summary>
    public partial class GovernmentGensenChoshuboPageH26 : GovernmentGensenChoshuboPrintPageBase
    {
        #region プロパティ
        /// <summary>
        /// 印刷ページ
        /// </summary>
        public override PrintPage PrintPage
        {
            get
            {
                // The page element named in the XAML is returned, not this control itself.
                return this.GensenChoshubo;
            }
        }


        /// <summary>
        /// フォームレイヤー
        /// </summary>
        public override UserControl FormLayer
        {
            get
            {
                return LayerForm;
            }
        }

        /// <summary>
        /// 静的レイヤー(年調所得金額に関する事項・所得金額調整控除に関する事項)
        /// </summary>
        public override UserControl StaticLayerNencho
        {
            get
            {
                return LayerNencho;
            }
        }

        /// <summary>
        /// 静的レイヤー(源泉徴収の対象となった支払金額・源泉徴収税額)
        /// </summary>
        public override UserControl StaticLayerPayment
        {
            get
            {
                return LayerPayment;
            }
        }
        #endregion

        #region 01.コンストレクタ

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        public GovernmentGensenChoshuboPageH26()
        {
            // Assigns the named fields that every override above returns.
            InitializeComponent();
        }
        #endregion




    }
}
