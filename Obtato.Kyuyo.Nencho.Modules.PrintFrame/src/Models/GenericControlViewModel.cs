/*
 * Holds the visibility, border thickness and header text for a generic panel control.
 */
namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    #region Using ディレクティブ

    using System.Windows;

    #endregion

    /// <summary>
    /// FracGenericPanel 制御ViewModelです。
    /// </summary>
    public class GenericControlViewModel
    {
        #region Fields (3)


        /// <summary>
        /// The default Thickness is zero on every side.
        /// </summary>
        private Thickness _borderThickness;
        /// <summary>
        /// The panel starts collapsed, so it stays hidden until IsVisible is set.
        /// </summary>
        private System.Windows.Visibility _isVisible = Visibility.Collapsed;
        private string _header = string.Empty;

        #endregion Fields


        #region Constructors (1)


        public GenericControlViewModel()
        {
        }

        #endregion Constructors


        #region Properties (3)

        /// <summary>
        /// These setters raise no change notification, so a bound view only sees the values present
        /// when it reads them.
        /// </summary>
        public Visibility IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }
        public Thickness BorderThickness
        {
            get { return _borderThickness; }
            set { _borderThickness = value; }
        }
        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }

        #endregion Properties
    }
}
