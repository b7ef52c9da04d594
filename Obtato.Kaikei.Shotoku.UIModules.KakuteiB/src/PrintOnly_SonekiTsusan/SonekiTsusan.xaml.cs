/*
 * A print page view that shows one static form page, with its static layer bound to data held by
 * the injected presenter. The constructor loads the XAML, makes the view its own data context, and
 * hands the presenter to staticView. Contents returns the single printable page, and OpeLogId maps
 * the chosen print format to an operation-log id.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Convert;
using Obtato.Kaikei.Shotoku.Library.DataMember.All_A4P;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using Obtato.Kaikei.Shotoku.Library.UI;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Extentions;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_SonekiTsusan
{
    /// <summary>
    /// SonekiTsusan.xaml の相互作用ロジック
    /// </summary>
    public partial class SonekiTsusan : PageView, ISonekiTsusan
    {
        private SonekiTsusanPresenter _presenter;
        public SonekiTsusan(SonekiTsusanPresenter presenter, IEventAggregator ea)
            : base(ea, NameOfModule_Report.KakuteiB)
        {
            InitializeComponent();
            // The view is its own DataContext, so bindings in the XAML that have no other scope
            // resolve against its properties, such as SonekiTsusanColor.
            this.DataContext = this;
            this._presenter = presenter;

            // This must come after InitializeComponent, because staticView is created there; the
            // layer then takes presenter.BindData as its own context.
            this.staticView.BindData(this._presenter);
        }
        public PrintStaticPage SonekiTsusanColor { get { return sonekiTsusanColor; } }

        public override int OpeLogId
        {
            get
            {
                // Each known format string picks variant 2, 3 or 4 under the same form code, and
                // any other format, null included, gives 0.
                switch (PrintFormat)
                {
                    case "A4/縦/カラー":
                        return OpeLogPrintId.MakeChohyoId(8011201, 2);
                    case "A4/縦/モノクロプリンター用":
                        return OpeLogPrintId.MakeChohyoId(8011201, 3);
                    case "A4/縦/OCR用":
                        return OpeLogPrintId.MakeChohyoId(8011201, 4);
                    default:
                        return 0;
                }
            }
        }
        public override IEnumerable<PrintPage> Contents
        { 
            get 
            { 
                // This is always a one-element array, so this form prints as exactly one page.
                return new PrintStaticPage[] { 
                  this.sonekiTsusanColor 
                }; 
            }
        }
    }
}
