/*
 * Holds the settings of one embedded control on a print page's first or last frame view:
 * visibility, border thickness and header text. Setters only store the value and raise no change
 * notification, so a bound view does not see later changes on its own.
 */
using System.Windows;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    /// <summary>
    /// プリントページ最初/最後フレームビューのコントロールビューモデル
    /// </summary>
    public class GenericControlViewModel
    {

        /// <summary>
        /// Starts collapsed, so the control stays hidden until a caller sets it visible.
        /// </summary>
        private Visibility _isVisible = System.Windows.Visibility.Collapsed;

        /// <summary>
        ///  埋込みコントロールViewモデルの可視性プロパティ
        /// </summary>
        public Visibility IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
            }
        }
       
 
        /// <summary>
        /// 各コントロールのボーダー
        /// </summary>
        private Thickness _borderThickness;

        /// <summary>
        /// 各コントロールのボーダー
        /// </summary>
        public Thickness BorderThickness
        {
            get
            {
                return _borderThickness;
            }
            set
            {
                _borderThickness = value;
            }
        }
        
       

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string _header = string.Empty;

        /// <summary>
        /// 各コントロールのヘッダー文字列
        /// </summary>
        public string Header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
            }
        }
        
    }//end of class
}//end of namespcace
