using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.DataMember.All_A4P;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View
{
    /// <summary>
    /// A print-only form page (never shown on screen; printed from the print list).
    /// </summary>
    public class PrintOnlyPageView : PageView
    {
        private readonly int _printId;

        protected PrintOnlyPageView(int printId, FrameworkElement page, IEventAggregator ea)
            : base(ea, NameOfModule_Report.KakuteiB)
        {
            this._printId = printId;
            this.View = new PrintStaticPage { Content = page };
            this.Content = this.View;
        }

        /// <summary>
        /// The page printed.
        /// </summary>
        public PrintStaticPage View { get; private set; }

        public override IEnumerable<PrintPage> Contents
        {
            get { return new PrintPage[] { this.View }; }
        }

        /// <summary>
        /// The form ID the print operation log records (per print format).
        /// </summary>
        public override int OpeLogId
        {
            get
            {
                switch (PrintFormat)
                {
                    case "A4/縦/カラー":
                        return OpeLogPrintId.MakeChohyoId(this._printId, OpeLogShoshikiId.A4_TATE_COLOR);
                    case "A4/縦/モノクロプリンター用":
                        return OpeLogPrintId.MakeChohyoId(this._printId, OpeLogShoshikiId.A4_TATE_MONO);
                    case "A4/縦/OCR用":
                        return OpeLogPrintId.MakeChohyoId(this._printId, OpeLogShoshikiId.A4_TATE_OCR);
                    default:
                        return 0;
                }
            }
        }
    }

    /// <summary>
    /// Presenter of a print-only page: it uses the form B already loaded.
    /// </summary>
    public class PrintOnlyPagePresenter : PagePresenter
    {
        public PrintOnlyPagePresenter(Microsoft.Practices.Unity.IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            this.BindData = viewPresenter.BindData;
        }

        public Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 BindData { get; private set; }
    }
}
