using System.Collections.Generic;
using System.Windows;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page3
{
    /// <summary>
    /// 青色申告決算書フォーム３部ページビューのインターフェイス
    /// </summary>
    public interface IB_FudosanPage3
    {
        /// <summary>
        ///  青色申告決算書フォーム３部のズーム率設定
        /// </summary>
        /// <param name="value">ズーム率</param>
        void Zoom(double value);

        /// <summary>
        /// 　青色申告決算書フォーム３部の詳細お知らせの作成
        /// </summary>
        /// <param name="messages">メッセージIDと情報Map</param>
        void MakeShosaiOshirase(Dictionary<お知らせメッセージID, お知らせ項目> messages);

        /// <summary>
        /// 青色申告決算書フォーム３部の概要、詳細お知らせの表示、非表示を切り替える。
        /// </summary>
        void ToggleMessage();

        /// <summary>
        /// 青色申告決算書フォーム３部の詳細表示マスクの表示
        /// </summary>
        void OpenShosaiMask();
    }
}
