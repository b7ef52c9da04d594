using System.Runtime.InteropServices;
using System.Windows;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls {
    /// <summary>
    /// 印刷プレビュー実現のために IPrintForm で実装するのが望ましいインタフェースです
    /// 主にレイアウトを作るうえで解決しなければならないフィールドと判断したときなど
    /// で使います
    /// </summary>
    [ComVisible(false)]
    public interface IFlexiblePrintPage {
        /// <summary>
        /// プレビュー描写かどうか
        /// </summary>
        bool CreatesAsPreview { get; set; }

        /// <summary>
        /// 印刷で必要な、レイアウトを反映されるデータを返します
        /// </summary>
        Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.PrintForm.KyuyoPrintRepeatPageEx PrintPageData { get; }
    }

    /// <summary>
    /// 条件入力エリアなどの初期化を IPrintForm で行う時に
    /// 主に呼び出し側の都合に合わせて実装するのに望ましいインタフェースです
    /// </summary>
    public interface IGenericControl {
        /// <summary>
        /// グループヘッダーの文言を返します
        /// </summary>
        string GroupHeader { get; }

        /// <summary>
        /// コントロールを初期化します
        /// </summary>
        void InitControl();

        /// <summary>
        /// 印刷条件情報を保存します
        /// </summary>
        /// <remarks>
        ///  条件エリアに画面表示されている内容を、表形式のファイルなどに保存します
        /// </remarks>
        void SaveConfig();
    }
}
