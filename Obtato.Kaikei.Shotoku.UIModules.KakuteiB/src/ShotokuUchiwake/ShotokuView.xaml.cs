/*
 * One printed page of the income breakdown form. ShotokuViews creates one per page and calls
 * SetPageBind, which makes a slice of the presenter's detail rows the page's data context. Zoom
 * scales the form element by a percentage, and OpeLogId maps the print format to an operation-log
 * id.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Convert;
using Obtato.Kaikei.Shotoku.Library.DataMember.All_A4P;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using Obtato.Kaikei.Shotoku.Library.UI;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.ShotokuUchiwake
{
    /// <summary>
    /// ShotokuView.xaml の相互作用ロジック
    /// </summary>
    public partial class ShotokuView : PageView, IShotokuView
    {
        private ShotokuPagePresenter _presenter;
        public ShotokuView(ShotokuPagePresenter presenter, IEventAggregator ea)
            : base(ea, NameOfModule_Report.KakuteiB)
        {
            this.InitializeComponent();
            
            this._presenter = presenter;
        }   

     
        public  void SetPageBind(int pageNumber, int start, int size)
        {
            // BindData is read at call time. For example, page 2 with start 20 and size 20 shows
            // rows 20 to 39, padded with blank rows when fewer exist.
            this.DataContext = new 申告書BShotokuSplited(this._presenter.BindData.Shotoku, pageNumber, start, size);    
        }
        public void Zoom( double value)
        {
            // The value is a percentage, so 150 gives a scale of 1.5 on both axes.
            this.Shotoku.LayoutTransform = new System.Windows.Media.ScaleTransform(value / 100, value / 100);
        }
        public Window GetWindow()
        {
            return this.GetParentWindow();
        }

        public override int OpeLogId
        {
            get
            {
                // This uses the same form code as ShotokuViews, so a page and the page set log
                // under one id for a given format; unknown formats give 0.
                switch (PrintFormat)
                {
                    case "A4/縦/カラー":
                        return OpeLogPrintId.MakeChohyoId(8001701, 2);
                    case "A4/縦/モノクロプリンター用":
                        return OpeLogPrintId.MakeChohyoId(8001701, 3);
                    case "A4/縦/OCR用":
                        return OpeLogPrintId.MakeChohyoId(8001701, 4);
                    default:
                        return 0;
                }
            }
        }
    }
}
