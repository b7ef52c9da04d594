namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4
{

    /// <summary>
    /// B_NogyoPage4 により参照されるユーザーコントロールです。
    /// </summary>
    public partial class OCRLayer
    {

        /// <summary>
        /// <see cref="OCRLayer" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public OCRLayer()
        {
            // Builds the OCR layer from its XAML; the page switches its visibility by print
            // format.
            InitializeComponent();
        }
    }
}
