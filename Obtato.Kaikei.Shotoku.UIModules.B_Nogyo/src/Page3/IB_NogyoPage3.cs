using System.Collections.Generic;
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page3
{
    /// <summary>
    /// 青色申告決算書農業所得用フォーム３部ページビューのインターフェイス
    /// </summary>
    public interface IB_NogyoPage3
    {
        /// <summary>
        /// value is a zoom percentage.
        /// </summary>
        void Zoom(double value);

        /// <summary>
        /// 詳細お知らせを作成します。
        /// </summary>
        void MakeShosaiOshirase(Dictionary<お知らせメッセージID, お知らせ項目> messages);

        /// <summary>
        /// 詳細お知らせの表示、非表示を切り替えます。
        /// </summary>
        void ToggleMessage();

        /// <summary>
        /// 詳細表示マスクを表示します。
        /// </summary>
        void OpenShosaiMask();

        Window GetWindow();
    }
}
