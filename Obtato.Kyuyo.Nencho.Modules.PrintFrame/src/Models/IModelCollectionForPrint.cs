using System.Collections.Generic;
using System.Printing;
using System.Windows.Threading;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    using CommonApp.WPF.Control.Misc;

    /// <summary>
    /// 印刷帳票のModelのコレクション
    /// </summary>
    public interface IModelCollectionForPrint
    {
        /// <summary>
        /// 製品区分
        /// </summary>
        ProductKind ProductKind { get; }

        /// <summary>
        /// 帳票印刷用のModelバインド用IEmployeeModelForPrintインターフェース取得
        /// </summary>
        IEnumerable<IModelForPrint> ModelForPrintEnum { get; }

        /// <summary>
        /// 親Modelプロパティ
        /// </summary>
        PrintViewModel ParentModel { get; set; }

        /// <summary>
        /// 印刷設定を表示する
        /// </summary>
        bool DefaultPrintSettingDisplay { get; }

        /// <summary>
        /// 印刷対象者を表示する
        /// </summary>
        bool DefaultEmployeeSelectionDisplay { get; }

        /// <summary>
        /// 用紙の向き
        /// </summary>
        PageOrientation? DefaultPageOrientation { get; }

        /// <summary>
        /// 先一致$があるかどうか
        /// </summary>
        bool ExecutesStartingChecking { get; }

        /// <summary>
        /// 従業員の数
        /// </summary>
        int? EmployeeCount { get; }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="viewmodel">印刷画面のViewModel</param>
        void Initialize(PrintViewModel viewmodel);

        /// <summary>
        /// 設定ファイルの読込
        /// </summary>
        void LoadPrintConfigFile();

        /// <summary>
        /// 設定ファイルの書込
        /// </summary>
        void SavePrintConfigFile();
    }
}
