namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4
{
    /// <summary>
    /// B_NogyoPage4 により参照されるユーザーコントロールです。
    /// </summary>
    public partial class FormLayer_Mono
    {

        /// <summary>
        /// <see cref="FormLayer_Mono" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public FormLayer_Mono()
        {
            // Builds the monochrome form layer from its XAML; the page shows it only for the
            // monochrome printer format and hides it otherwise.
            InitializeComponent();
        }
    }
}
