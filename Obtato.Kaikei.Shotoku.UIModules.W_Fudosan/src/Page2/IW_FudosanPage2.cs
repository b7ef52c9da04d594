/*
 * Declares page 2's view: zoom by percentage, parent window lookup, building detail messages from
 * a dictionary keyed by message id, toggling messages, and opening the detail mask.
 */
using System.Collections.Generic;
using System.Windows;


namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page2
{
    /// <summary>
    /// 不動産所得用 2ページ目のビュー
    /// </summary>
    public interface IW_FudosanPage2
    {
        // FE_新・不動産所得用に対応
        void Zoom(double value);

        // 親ウィンドウの取得
        Window GetWindow();

        void MakeShosaiOshirase(Dictionary<お知らせメッセージID, お知らせ項目> messages);

        void ToggleMessage();

        void OpenShosaiMask();
    }
}
