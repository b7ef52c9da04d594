using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer
{
    /// <summary>
    /// LightboxLayerコントローラインターフェース
    /// </summary>
    public interface ILightboxController
    {
        /// <summary>
        /// ハイライト対象
        /// </summary>
        string CurrentHighlight { get; }

        /// <summary>
        /// ライトアップ
        /// </summary>
        /// <param name="name">対象コンポーネントの名前</param>
		void Lightup(string name);

        /// <summary>
        /// ライトオフ
        /// </summary>
		void Lightoff();
    }
}
