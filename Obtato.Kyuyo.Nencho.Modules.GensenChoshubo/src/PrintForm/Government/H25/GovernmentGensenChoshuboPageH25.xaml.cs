/*
 * Code-behind for this form's page control. It loads its XAML, then exposes named elements from
 * that markup through overridden base-class properties. Shared printing code can then reach the
 * page surface, the form layer and two static layers without knowing this concrete type.
 */
using Obtato.CommonApp.Print.OutputDevice.Controls;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Base;


namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H25
{
    /// <summary>
    /// GovernmentGensenChoshuboPageH25.xaml の相互作用ロジック
    /// </summary>
    public partial class GovernmentGensenChoshuboPageH25 : GovernmentGensenChoshuboPrintPageBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GovernmentGensenChoshuboPageH25()
        {
            // Must run before any property below is read, because those properties return elements
            // that InitializeComponent assigns.
            InitializeComponent();
        }

        /// <summary>
        /// UIで印刷物ページの表示を行うコントロール
        /// </summary>
        public override PrintPage PrintPage
        {
            // Maps the base print-page slot to the XAML element named GensenChoshubo.
            get { return this.GensenChoshubo; }
        }

        /// <summary>
        /// 各種項目などを設置した用紙コントロール
        /// </summary>
        public override System.Windows.Controls.UserControl FormLayer
        {
            // Each getter returns the same element instance on every read.
            get { return LayerForm; }
        }

        /// <summary>
        /// 給与所得の源泉徴収票の後ろのレイヤー
        /// </summary>
        public override System.Windows.Controls.UserControl StaticLayerNencho
        {
            get { return LayerNencho; }
        }

        /// <summary>
        /// 給与の支払を受ける者の前のレイヤー
        /// </summary>
        public override System.Windows.Controls.UserControl StaticLayerPayment
        {
            get { return LayerPayment; }
        }
    }
}
