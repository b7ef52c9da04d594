namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4
{

    /// <summary>
    /// B_NogyoPage4 により参照されるユーザーコントロールです。
    /// </summary>
    public partial class MaskLayer
    {

        /// <summary>
        /// <see cref="MaskLayer" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public MaskLayer()
        {
            // Builds the mask layer from its XAML; it has no code behind beyond this.
            InitializeComponent();
        }
        
    }
}
