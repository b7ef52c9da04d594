/*
 * Builds a set of print-setting controls and a KyuyoPrintSettingHandler, then wires the controls
 * into that handler. Page content, target setup, printing and configuration updates are left to
 * derived classes. The constructor creates the form control first, because its PrintContext is
 * passed to the printer, offset, copy, scale and header/footer controls, so they all share one
 * context. Construct the presenter, then call InitializePrintControls once before UpdatePreview,
 * since the handler only receives its controls there. UpdatePreview asks the derived class for
 * pages through CreateSourceVisual and passes them to the handler.
 */
namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran
{
    using Microsoft.Practices.Unity;
    using Obtato.CommonApp.Print.OutputDevice.Controls;
    using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Config;
    using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;
    using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print;
    using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls;
    using KyuyoPrintOffsetControl = Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.KyuyoPrintOffsetControl;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// PrintViewPresenterBase
    /// </summary>
    [ComVisible(false)]
    public abstract class PrintViewPresenterBase
    {
        /// <summary>
        /// Kept for the Resolve call in the constructor and passed on to the handler, the printer
        /// control and the scale control; derived classes can use it as well.
        /// </summary>
        protected IUnityContainer _container;

        // 印刷フォーム選択
        protected KyuyoPrintFormControl _formControl;
        // プレビュー
        protected KyuyoPrintPreviewControl _previewControl;
        // プリンター選択
        protected KyuyoPrintPrinterControl _printerControl;
        // 印刷開始位置
        protected KyuyoPrintOffsetControl _offsetControl;
        // 部数指定
        protected KyuyoPrintCopyControl _copyControl;
        // 拡大・縮小印刷
        protected KyuyoPrintScaleControl _scaleControl;
        // 印刷範囲
        protected KyuyoPrintRangeControl _rangeControl;
        // ヘダ・フッタ
        protected KyuyoPrintHeaderFooterControl _headerFooterControl;
        // 印刷/コンフィグ
        protected PayrollPrintFrameConfigManager _paryrollPrintFrameConfigMangaer;
        // 印刷/ハンドラー
        protected KyuyoPrintSettingHandler _printHandler;
        // 印刷/対象
        protected List<IPrintForm> _printFormList;

        #region Prop

        /// <summary>
        /// FormControl
        /// </summary>
        public KyuyoPrintFormControl FormControl { get { return this._formControl; } }

        /// <summary>
        /// PreviewControl
        /// </summary>
        public KyuyoPrintPreviewControl PreviewControl { get { return this._previewControl; } }

        /// <summary>
        /// PrinterControl
        /// </summary>
        public KyuyoPrintPrinterControl PrinterControl { get { return this._printerControl; } }

        /// <summary>
        /// OffsetControl
        /// </summary>
        public KyuyoPrintOffsetControl OffsetControl { get { return this._offsetControl; } }

        /// <summary>
        /// CopyControl
        /// </summary>
        public KyuyoPrintCopyControl CopyControl { get { return this._copyControl; } }

        /// <summary>
        /// ScaleControl
        /// </summary>
        public KyuyoPrintScaleControl ScaleControl { get { return this._scaleControl; } }

        /// <summary>
        /// RangeControl
        /// </summary>
        public KyuyoPrintRangeControl RangeControl { get { return this._rangeControl; } }

        /// <summary>
        /// HeaderFooterControl
        /// </summary>
        public KyuyoPrintHeaderFooterControl HeaderFooterControl { get { return this._headerFooterControl; } }

        /// <summary>
        /// ParyrollPrintFrameConfigMangaer
        /// </summary>
        public PayrollPrintFrameConfigManager ParyrollPrintFrameConfigMangaer { get { return this._paryrollPrintFrameConfigMangaer; } set { this._paryrollPrintFrameConfigMangaer = value; } }

        /// <summary>
        /// PrintHander
        /// </summary>
        public KyuyoPrintSettingHandler PrintHander { get { return this._printHandler; } }
        #endregion

        #region Constructors
        public PrintViewPresenterBase(IUnityContainer container)
        {
            this._container = container;
            this._printHandler = new KyuyoPrintSettingHandler(container);

            var printConfigFolder = KyuyoPrintSettingHandler.ConfigPath;

            // The form control is created first, because its PrintContext is the one context that
            // every control built below depends on.
            this._formControl = new KyuyoPrintFormControl(null, printConfigFolder, string.Empty);
            var context = this._formControl.PrintContext;
            // Unlike the offset and copy controls, which take only the context, the printer
            // control also gets a fixed key string and the container.
            this._printerControl = new KyuyoPrintPrinterControl("マイナンバー一覧#", context, this._container);
            this._offsetControl = new KyuyoPrintOffsetControl(context);
            this._copyControl = new KyuyoPrintCopyControl(context);
            this._scaleControl = new KyuyoPrintScaleControl(context, this._formControl, this._container);
            // The model is resolved by name from the container rather than created here, so
            // whatever the container maps to that name is what the header/footer control edits.
            var hearderFooterModel = this._container.Resolve<HeaderFooterModel>("マイナンバー一覧");
            this._headerFooterControl = new KyuyoPrintHeaderFooterControl(hearderFooterModel, this._formControl.PrintContext);
        }
        #endregion

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="printTarget"></param>
        public void InitializePrintControls(IKyuyoPrintTarget printTarget)
        {
            // Every control is assigned before LinkControls and InitControls run, so the handler
            // sees the full set. _previewControl and _rangeControl are not created in this class
            // and are passed as whatever the derived class has stored in them.
            this._printHandler.FormControl = this._formControl;
            this._printHandler.PreviewControl = this._previewControl;
            this._printHandler.PrinterControl = this._printerControl;
            this._printHandler.MarginControl = this._offsetControl;
            this._printHandler.CopyControl = this._copyControl;
            this._printHandler.ScaleControl = this._scaleControl;
            this._printHandler.RangeControl = this._rangeControl;
            this._printHandler.HeaderFooterControl = this._headerFooterControl;
            this._printHandler.PrintTarget = printTarget;
            // The callback given to the handler routes back to the derived class's
            // UpdateConfiguration.
            this._printHandler.LinkControls(() => this.UpdateConfiguration());            
            this._printHandler.InitControls();           
            // InitTaishoControl runs last, after the handler has initialised its controls.
            this.InitTaishoControl();
        }

        /// <summary>
        /// UpdatePreview
        /// </summary>
        public virtual void UpdatePreview()
        {
            // CreateSourceVisual is called on every preview update, so the pages are rebuilt each
            // time instead of being cached here.
            this._printHandler.UpdatePreview(this.CreateSourceVisual());
        }

        /// <summary>
        /// CreateSourceVisual
        /// </summary>
        /// <returns></returns>
        protected abstract IEnumerable<PrintPage> CreateSourceVisual();

        /// <summary>
        /// InitTaishoControl
        /// </summary>
        protected abstract void InitTaishoControl();

        #region 印刷

        /// <summary>
        /// ExecPrint
        /// </summary>
        public abstract bool ExecPrint();

        #endregion

        /// <summary>
        /// UpdateConfiguration
        /// </summary>
        public abstract void UpdateConfiguration();        
    }
}
