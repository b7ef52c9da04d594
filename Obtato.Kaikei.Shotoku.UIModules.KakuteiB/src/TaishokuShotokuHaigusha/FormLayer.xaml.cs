using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.TaishokuShotokuHaigusha
{
    /// <summary>
    /// FormLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer : UserControl
    {
        /// <summary>
        /// 個人番号の表示
        /// </summary>
        public Visibility 個人番号Visibility { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormLayer()
        {
            // The 個人番号Visibility property is a plain auto-property and raises no change
            // notification, so set it before the layer is bound.
            InitializeComponent();
        }      
    }
}
