/*
 * Shows the print settings for the income breakdown in the preview screen: InitControl binds a
 * ShotokuUchiwakePrintSetting as the DataContext, and clicking the aggregate-by-income-type check
 * box raises SettingChanged so listeners can react. The base class's UpdateSetting event is wired
 * to UpdateXdocumentSetting.
 */
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.Print.View
{
    /// <summary>
    /// プレビュー画面の所得の内訳（設定）を表示するユーザーコントロールです.<br />
    /// </summary>
    public partial class ShotokuUchiwakeSetteiControl : PrintControlBase
    {
        public event System.Action SettingChanged;
        /// <summary>
        /// Raises SettingChanged only when it has a subscriber; with none the call does nothing.
        /// </summary>
        protected void OnSettingChanged()
        {
            if (SettingChanged != null)
                SettingChanged();
        }

        public ShotokuUchiwakeSetteiControl(IPrintControlContext context)
            : base(context)
        {
            this.InitializeComponent();
            // Attached once in the constructor, so each UpdateSetting raised by the base class
            // reaches this control.
            this.UpdateSetting += UpdateXdocumentSetting;
        }

        /// <summary>
        /// 設定モデルを取得し、画面に設定値を表示する
        /// </summary>
        public void InitControl(ShotokuUchiwakePrintSetting shotokuUchiwakeSetting)
        {
            // Setting DataContext rebinds the control to the given object, so calling this again
            // with another setting switches the displayed values.
            this.DataContext = shotokuUchiwakeSetting;
        }
        /// <summary>
        /// 該当コントロールの内容に応じて、印刷XDocumentの変更を行う
        /// </summary>
        private void UpdateXdocumentSetting()
        {
        }

        #region 全科目集計
        /// <summary>
        /// 所得の種類で集計するのチェック時のクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 所得の種類で集計する_Check_Click(object sender, RoutedEventArgs e)
        {
            // The click only signals that something changed; the check state is not read here.
            OnSettingChanged();
        }
        #endregion
    }
}
