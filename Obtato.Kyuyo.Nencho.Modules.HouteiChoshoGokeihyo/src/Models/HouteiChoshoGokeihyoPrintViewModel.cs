/*
 * Keeps which part of the summary form is printed and keeps that choice in step with a print
 * configuration object and the print view presenter. Setting PrintTarget stores the value, copies
 * it into the config and asks the presenter to refresh its configuration. Loading reads the saved
 * config file and falls back to 提出用と控用 when the read fails; saving writes the config back.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.Models;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;
using Obtato.CommonApp.Print.Xps;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using System.Xml.Serialization;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models
{
    /// <summary>
    /// 印刷用ViewModel
    /// </summary>
    public class HouteiChoshoGokeihyoPrintViewModel : NullModelCollectionForPrint
    {
        private readonly IUnityContainer _container;
        private PrintViewPresenter _presenter;

        private 合計表印刷対象 _printTarget;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public HouteiChoshoGokeihyoPrintViewModel(IUnityContainer container)
        {
            this._container = container;
            // Resolved once here, so every later PrintTarget change notifies this same presenter
            // instance.
            this._presenter = this._container.Resolve<PrintViewPresenter>();


            this.PrintConfig = new HouteiChoshoGokeihyoPrintConfig();


        }


        /// <summary>
        /// 印刷対象を保持するプロパティ
        /// </summary>
        public 合計表印刷対象 PrintTarget
        {
            get { return this._printTarget; }
            set
            {
                // Assigning the current value does nothing, so neither the config nor the
                // presenter is touched.
                if (this._printTarget != value)
                {
                    this._printTarget = value;
                    this.PrintConfig.PrintTarget = value;
                    this._presenter.UpdateConfiguration();
                }
            }
        }


        /// <summary>
        /// PrintConfigにアクセスするプロパティ
        /// </summary>
        private HouteiChoshoGokeihyoPrintConfig PrintConfig { get; set; }


        /// <summary>
        /// 開始前チェック実行有無
        /// </summary>
        public override bool ExecutesStartingChecking
        {
            get { return false; }
        }


        /// <summary>
        /// 遷移元ViewModelで呼ばれるメ ソッド
        /// </summary>
        /// <param name="viewModel">遷移元ViewModel</param>
        public override void Initialize(PrintViewModel viewModel)
        {
            base.Initialize(viewModel);

        }

        /// <summary>
        /// 印刷イメージダイアログが開かれた時に
        /// 外部の印刷設定ファイルを読み込んで
        /// 印刷対象を設定する
        /// </summary>
        public override void LoadPrintConfigFile()
        {
            // When Read succeeds, the target it loaded into PrintConfig is routed through the
            // setter. Since the config already holds that value, the setter's main effect is the
            // presenter update, which is skipped if the value equals the current one.
            if (this.PrintConfig.Read())
            {
                this.PrintTarget = PrintConfig.PrintTarget;
                return;
            }

            this.PrintTarget = 合計表印刷対象.提出用と控用;

        }

        /// <summary>
        /// 印刷設定保存ボタンがクリックされた時に
        /// 各Modelの印刷設定情報を外部ファイルに保存するように指定する
        /// </summary>
        public override void SavePrintConfigFile()
        {
            this.PrintConfig.Write();
        }


    }

}
