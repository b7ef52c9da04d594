using System.Collections.Generic;
using System.Printing;
using System.Runtime.InteropServices;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models {
    /// <summary>
    /// 印刷対象データがコレクションの形で持つインタフェースです。
    /// プロパティまたはメソッドごとに意味については実装したクラスの方に記しているので
    /// そちらを参考にしてください
    /// </summary>
    [ComVisible(false)]
    public interface IModelCollectionForPrint {
        /// <summary>
        /// プロダクト種類
        /// </summary>
        ProductKind ProductKind { get; }

        /// <summary>
        /// 印刷対象データを返します
        /// </summary>
        IEnumerable<IModelForPrint> ModelForPrintEnum { get; }

        /// <summary>
        /// 印刷ポイントによって親モデルが異なる場合に使用されますが、通常は使いません。
        /// Initialize メソッドにおいて印刷処理ウィンドウで使われるモデルをこのプロパティに代入します。
        /// </summary>
        PrintViewModel ParentModel { get; set; }

        /// <summary>
        /// 印刷時に印刷設定をそのまま表示するかどうか
        /// true:デフォルトで印刷設定を画面表示する
        /// false:特に何もしない
        /// </summary>
        bool DefaultPrintSettingDisplay { get; }

        /// <summary>
        /// 対象者選択を画面表示するかどうか
        /// </summary>
        bool DefaultEmployeeSelectionDisplay { get; }

        /// <summary>
        /// 用紙の向きのデフォルトです
        /// </summary>
        PageOrientation? DefaultPageOrientation { get; }

        /// <summary>
        /// 印刷開始時に必要なデータがそろっているかチェックするかどうか
        /// </summary>
        bool ExecutesStartingChecking { get; }

        /// <summary>
        /// null以外の場合は、印刷要求画面においてその要素数が印刷対象データ数であると仮定される
        /// </summary>
        int? EmployeeCount { get; }

        /// <summary>
        /// 後処理します
        /// </summary>
        /// <param name="viewmodel">印刷処理ウィンドウで使われているモデル</param>
        /// <remarks>
        /// 印刷処理ごとに親モデルが異なる場合は、このメソッドで印刷処理ウィンドウで使われるモデルを取得します
        /// </remarks>
        void Initialize(PrintViewModel viewmodel);

        /// <summary>
        /// 印刷設定ファイルを読み込みます
        /// </summary>
        void LoadPrintConfigFile();

        /// <summary>
        /// 印刷設定ファイルを保存します
        /// 一連の印刷処理完了時に実行されます
        /// </summary>
        void SavePrintConfigFile();
    }
}
