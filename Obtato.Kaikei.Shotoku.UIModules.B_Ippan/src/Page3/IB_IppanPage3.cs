namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page3
{
    using System.Collections.Generic;

    /// <summary>
    /// 青色申告決算書（一般用）3ページ目のビューインタフェース
    /// </summary>
    public interface IB_IppanPage3
    {
        /// <summary>
        /// 表示倍率(％)を変更する
        /// </summary>
        void Zoom(double value);

        /// <summary>
        /// 詳細お知らせを作成する
        /// </summary>
        void MakeShosaiOshirase(Dictionary<お知らせメッセージID, お知らせ項目> messages);

        /// <summary>
        /// 詳細お知らせの表示を切り替える
        /// </summary>
        void ToggleMessage();

        /// <summary>
        /// 詳細表示のマスクを開く
        /// </summary>
        void OpenShosaiMask();
    }
}
