/*
 * Holds the state behind the PCdesk electronic-submission CSV dialog. The constructor stores the
 * Unity container and creates the error-message manager, the config manager and an empty employee
 * list. LoadData then replaces that list with employees loaded through PCdeskEmployeeModelLoader
 * for the given owner window. IsSelectionDisplayed reads and writes the dialog config held by the
 * config manager, and raises a change notification only when the value actually changes.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models
{
    /// <summary>
    /// PCdeskダイアログビューモデル
    /// </summary>
    public class PCdeskDialogViewModel : NotifyPropertyChangedObject
    {

        #region プロパティ

        /// <summary>
        /// PCdeskCSV出力ダイアログに表示する従業員を格納するリスト
        /// </summary>
        public List<IPCdeskEmployeeModel> PCdeskEmployeeModels { get; set; }

        /// <summary>
        /// エラーメッセージ管理クラス
        /// </summary>
        public PCdeskErrorMessageManager PCdeskErrorMessageManager { get; private set; }
        /// <summary>
        /// PCdesk設定管理クラス
        /// </summary>
        public PCdeskConfigManager PCdeskConfigManager { get; private set;}

        #endregion

        #region バインディングプロパティ
        /// <summary>
        /// 従業員リストグリッド表示列切替を行うプロパティ
        /// </summary>
        public bool EmployeeGridDetailColumnVisible { get; set; }

        /// <summary>
        /// PCdeskフォーム画面タイトル
        /// </summary>
        public string FormTitle { get; set; }

        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="unityContainer"></param>
        public PCdeskDialogViewModel(IUnityContainer unityContainer)
        {
            // Kept only for LoadData, which hands it to the loader.
            UnityContainer = unityContainer;
            FormTitle = "電子提出用CSV出力画面";
            PCdeskErrorMessageManager = new PCdeskErrorMessageManager();
            PCdeskEmployeeModels = new List<IPCdeskEmployeeModel>();
            PCdeskConfigManager = new PCdeskConfigManager();
        }

        private IUnityContainer UnityContainer = null;

        /// <summary>
        /// 従業員データを読み込む
        /// </summary>
        /// <param name="owner"></param>
        public void LoadData(Window owner)
        {
            if (PCdeskEmployeeModels == null)
            {
                PCdeskEmployeeModels = new List<IPCdeskEmployeeModel>();
            }
            // The returned list replaces the current one outright; PCdeskEmployeeModels is a plain
            // auto-property, so this swap raises no property-change notification.
            PCdeskEmployeeModels = PCdeskEmployeeModelLoader.LoadEmployeeModel(UnityContainer, owner);
        }

        /// <summary>
        /// この画面で出力する従業員を編集しているか。
        /// </summary>
        public bool IsSelectionDisplayed
        {
            // Reads through PCdeskConfigManager.PCdeskDialogConfig, so that object must exist
            // before the property is bound or read.
            get { return PCdeskConfigManager.PCdeskDialogConfig.IsEmployeeSelectionDisplayed; }
            set
            {
                // Comparing first keeps a repeated set of the same value from raising another
                // notification.
                if (PCdeskConfigManager.PCdeskDialogConfig.IsEmployeeSelectionDisplayed != value)
                {
                    PCdeskConfigManager.PCdeskDialogConfig.IsEmployeeSelectionDisplayed = value;
                    // Passing the property as an expression rather than a string keeps the name
                    // tied to the property at compile time.
                    NotifyPropertyChanged(() => this.IsSelectionDisplayed);
                }
            }
        }
    }
}
