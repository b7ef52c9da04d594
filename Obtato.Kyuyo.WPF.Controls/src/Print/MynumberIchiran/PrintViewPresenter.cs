/*
 * Presenter that coordinates the print view and the base class's print controls. The constructor
 * takes the view model from the Unity container and creates the preview control and the page-range
 * control on the form control's print context. InitializePrintControls resolves the single form
 * and builds a MynumberIchiranPrintTarget over it. It hands that target to the base handler,
 * resets page control to page 1 and installs a file-writer factory with a dialog. The
 * _isInitializing flag blocks UpdateConfiguration for the whole sequence. UpdateConfiguration
 * rebuilds the target for the form chosen in the form control and refreshes the preview, and
 * CreateSourceVisual reads the pages from its "FORM" entry. Setting InternalMaxNumberOfPage pushes
 * the new page count to the view and the range control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Controls;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.PrintFileDialog;
using Obtato.CommonApp.Print.Window.Dialog;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.PrintForm;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;
using PageControlModel = Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.PageControlModel;
using Obtato.Kyuyo.MainUnit.BizService;
using Microsoft.Practices.Composite.Events;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran
{
    /// <summary>
    /// 印刷ビューPresenterクラス。印刷ビューを制御するクラス。
    /// </summary>
    public class PrintViewPresenter : PrintViewPresenterBase
    {
        #region メンバー
        /// <summary>
        /// While true, UpdateConfiguration returns at once, so control initialization cannot
        /// trigger a rebuild against a half-built target.
        /// </summary>
        private bool _isInitializing = false;
        /// <summary>
        /// Set by the PrintView constructor; the members that call back into the view need it to be
        /// set first.
        /// </summary>
        private PrintView _printView;
        #endregion

        #region プロパティ

        /// <summary>
        /// 印刷ビューに表示するViewModel
        /// DataContextにこれを指定することで表示される
        /// </summary>
        public PrintViewModel ViewModel { get; set; }

        /// <summary>
        /// 印刷ビュー
        /// Presenterから印刷ビューのメソッドを呼ぶ場合等に使用する
        /// </summary>
        public PrintView PrintView
        {
            get
            {
                return this._printView;
            }
            set
            {
                this._printView = value;
            }
        }

        /// <summary>
        /// イベントアグリゲータ
        /// </summary>
        public IEventAggregator EventAggregator
        {
            get
            {
                // The aggregator is fetched from the container on every access.
                return _container.GetEventAggregator();
            }
        }
        #endregion

        /// <summary>
        /// This stays 0 until InternalMaxNumberOfPage is set, so GetNumberToPrint passes 0 before
        /// then.
        /// </summary>
        private int _internalMaxNumOfPage;
        private PageControlModel _pageControlModel;

        /// <summary>
        /// コンストラクタ。
        /// Unityコンテナから印刷ビューモデルを取得して保持し、
        /// プレビューコントロールと出力範囲設定コントロールを生成する。
        /// </summary>
        /// <param name="container">Unity Container。コンポーネントを生成する</param>
        public PrintViewPresenter(IUnityContainer container)
            : base(container)
        {
            Logger.Instance.Info("before:PrintViewPresenter(IUnityContainer container)");
            this.ViewModel = container.GetPrintViewModel();
            this._container = container;

            // PrintFormリストを生成
            this._printFormList = new List<IPrintForm>();
            // PageControlModelを生成
            _pageControlModel = new PageControlModel();


            // プレビューコントロール
            IPrintControlContext context = _formControl.PrintContext;
            // The preview shares the base form control's print context, as the range control below
            // does.
            this._previewControl = new KyuyoPrintPreviewControl(context, this);
            this._previewControl.ControlStyle = PrintControlBase.ControlStyleMode.Portrate;

            // 出力範囲設定
            PrintingRangeModel printingRangeModel = _container.Resolve<PrintingRangeModel>("マイナンバー一覧");
            // The range model is resolved under the name "マイナンバー一覧", the same name EntryLog uses
            // for the header and footer model.
            _rangeControl = new KyuyoPrintRangeControl(printingRangeModel, this, this._formControl.PrintContext);

            Logger.Instance.Info("after :PrintViewPresenter(IUnityContainer container)");
        }

        /// <summary>
        /// テスト印刷モードが変更されたときの動作
        /// </summary>
        /// <param name="dumy">ダミー引数</param>
        private void IsTestPrintModeChangedEventHandler(string dumy)
        {
            // The target is rebuilt because IsTestMode decides which visual it produces; the count
            // and button are refreshed afterwards.
            UpdateConfiguration();
            this._printView.UpdateNumberToPrintTextBlockAndPrintExecuteButton();
        }


        #region 印刷
        /// <summary>
        /// 印刷コントロール周りの初期化処理
        /// </summary>
        public void InitializePrintControls()
        {
            // The flag is set before anything below can call UpdateConfiguration.
            _isInitializing = true;
            // 印刷様式のセット
            InitializePrintForm();

            // 印刷対象設定
            MynumberIchiranPrintTarget target = new MynumberIchiranPrintTarget(this._printFormList, this.ViewModel);

            // ハンドラのセット
            InitializePrintControls(target);

            // Formコントロール初期化
            this._printHandler.FormControl.InitControl();


            // 印刷範囲（ページ移動）初期化
            this._pageControlModel.Initialize(1);

            // ファイル印字設定
            PrintSingleFileDialog dialog = new PrintSingleFileDialog("マイナンバー一覧", this.ViewModel);
            IWriterUtil.ChangeWriterFactory(new FileDialogableWriterFactory() { Dialog = dialog });

            // 部数設定コントロールの再初期化
            this._printHandler.PrinterControl.UpdatePrinterControl();

            // The flag is cleared only after every control is set up, so later UpdateConfiguration
            // calls rebuild normally.
            this._isInitializing = false;
        }

        /// <summary>
        /// 印刷様式のセット
        /// </summary>
        protected void InitializePrintForm()
        {
            // This must run before the target is built; the target would otherwise search an empty
            // list and store a null entry.
            this._printFormList = new List<IPrintForm>();
            this._printFormList.Add(this._container.Resolve<MynumberIchiranPrintForm>());
        }

        /// <summary>
        /// 表示順リストの取得
        /// </summary>
        /// <remarks>
        /// 様式リストのコピーをして表示順リストにしている。
        /// </remarks>
        /// <returns>表示順リスト</returns>
        private IEnumerable<string> GetFormNames()
        {
            List<string> names = new List<string>();
            foreach (IPrintForm f in _printFormList)
            {
                names.Add(f.FormName);
            }

            return names;
        }

        /// <summary>
        /// This presenter has no per-target controls to initialize.
        /// </summary>
        protected override void InitTaishoControl()
        {
        }

        /// <summary>
        /// 印刷ビジュアルリストの取得
        /// </summary>
        /// <remarks>
        /// 管理されている印刷対象リストから、ビジュアルコレクションの取り出しを行う</remarks>
        protected override IEnumerable<PrintPage> CreateSourceVisual()
        {
            try
            {
                // Any failure here yields an empty page list: a missing "FORM" key, a null entry
                // from an unmatched form, or an empty sequence. Example: an unmatched name stores
                // null, First then throws, and the catch returns no pages.
                return _printHandler.PrintTarget.ShoshikiList["FORM"].First().Pages;
            }
            catch
            {
                return new List<PrintPage>();
            }
        }

        /// <summary>
        /// 印刷コントロールすべての設定を変更し、
        /// プレビューの更新等を行う。
        /// </summary>
        /// <remarks>
        /// 呼び出し元：
        ///   印刷コントロール共通設定
        /// </remarks>
        public override void UpdateConfiguration()
        {
            // コントロール初期化、印刷対象更新に伴い呼ばれる時がある。
            if (this._isInitializing) return;
            // The form control's selected form name drives the rebuild; no selection list is
            // passed.
            _printHandler.PrintTarget.UpdateSelection(_printHandler.FormControl.PrintForm, null);
            UpdatePreview();
        }



        #endregion

        /// <summary>
        /// 名称から様式情報を取得する
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IPrintForm GetFormByName(string name)
        {
            foreach (IPrintForm f in _printFormList)
            {
                if (f.FormName.Equals(name))
                {
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// 印刷する枚数を取得する
        /// </summary>
        /// <returns>印刷する枚数</returns>
        public int GetNumberToPrint()
        {
            // The range control turns the internal page count into the number that will actually
            // be printed.
            return this._rangeControl.GetActualPageNumber(this._internalMaxNumOfPage);


        }

        /// <summary>
        /// 印刷実行
        /// </summary>
        /// <returns>印刷を実行したかどうか（印刷している場合は True。用紙無し等の理由で印刷しなかった場合は False）</returns>
        public override bool ExecPrint()
        {
            // The log is written before printing, whatever the print returns.
            this.EntryLog();
            return _printHandler.ExecPrint(this.ViewModel.IsTestMode);
            
        }

        /// <summary>
        /// ログを残す
        /// </summary>
        public void EntryLog()
        {
            HeaderFooterModel model = _container.Resolve<HeaderFooterModel>("マイナンバー一覧");

            IKyuyoWPFPrintService service = _container.Resolve<IKyuyoWPFPrintService>();
            // The header/footer title is the text that is logged.
            service.EntryLog_PrintMynumber(model.Title);

            // 操作ログ出力
            OpeLog.WritePrintLog(OpeLog.FORMID_MY_NUMBER_A4);
        }

        /// <summary>
        /// プロパティ：印刷枚数へのアクセサ（クリア後の更新用）
        /// </summary>
        public int InternalMaxNumberOfPage
        {
            get
            {
                return _internalMaxNumOfPage;
            }
            set
            {
                _internalMaxNumOfPage = value;
                // The view is refreshed first; the range control, which may not exist yet, is
                // updated only if present.
                _printView.UpdateNumberToPrintTextBlockAndPrintExecuteButton();
                if (_rangeControl != null)
                {
                    _rangeControl.UpdateMaxPageNumber();
                }
            }
        }

        /// <summary>
        /// ページを移動する
        /// </summary>
        /// <param name="isNext">次ページならtrue、前ページならfalse</param>
        public void TurnNextPreviousPage(bool isNext)
        {
            if (isNext)
            {
                // After moving the page, UpdateConfiguration rebuilds the target and preview,
                // unless initialization is still running.
                PageControlModel.Next();
            }
            else
            {
                PageControlModel.Previous();
            }
            UpdateConfiguration();
        }

        /// <summary>
        /// 印刷対象ページの制御モデル
        /// </summary>
        public PageControlModel PageControlModel
        {
            get
            {
                return _pageControlModel;
            }
        }
    }
}
