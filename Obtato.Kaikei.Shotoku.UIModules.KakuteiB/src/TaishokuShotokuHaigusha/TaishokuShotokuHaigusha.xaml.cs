/*
 * Defines the print page for the retirement-income spouse and relatives detail, and the data shape
 * it binds to. The constructor makes the presenter's BindData the binding source, so the XAML
 * reads the name, the two flags and the detail rows from it. The PageView base class then gets the
 * single static page through Contents, and OpeLogId turns the base class's print format into the
 * form ID for the print operation log.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.TaishokuShotokuHaigusha
{
    /// <summary>
    /// TaishokuShotokuHaigusha.xaml の相互作用ロジック
    /// </summary>
    public partial class TaishokuShotokuHaigusha : PageView
    {
        private TaishokuShotokuHaigushaPresenter _presenter;

        /// <summary>
        /// PresenterからBindDataをセットされるコンストラクタ
        /// </summary>
        /// <param name="presenter">プレゼンター</param>
        /// <param name="ea">イベントアグリゲーター</param>
        public TaishokuShotokuHaigusha(TaishokuShotokuHaigushaPresenter presenter, IEventAggregator ea)
            : base(ea, "KakuteiB")
        {
            this.InitializeComponent();

            this.DataContext = this;
            this._presenter = presenter;
            // This replaces the DataContext set just above, so XAML bindings resolve against
            // TaishokuShotokuHaigushaPrintData rather than against this view.
            this.DataContext = this._presenter.BindData;
        }


        public Obtato.CommonApp.Print.OutputDevice.Controls.PrintStaticPage View
        {
            get
            {
                return this.printStaticPage;
            }
        }

        /// <summary>
        /// PageViewの当該メソッドをオーバーライド。
        /// このページに、個人番号が印刷されたらtrueを返す
        /// </summary>
        public override bool IsMyNumberPrinted()
        {
            return base.IsMyNumberPrinted();
        }

        /// <summary>
        /// 印刷オペレーションログに記録する帳票ID
        /// </summary>
        public override int OpeLogId
        {
            get
            {
                // Each of the three listed format strings picks a variant number, 2 to 4, that
                // goes with the shared form number 8022001 into MakeChohyoId. Any other format,
                // including null, falls to default and yields 0.
                switch (base.PrintFormat)
                {
                    case "A4/縦/カラー":
                        return OpeLogPrintId.MakeChohyoId(8022001, 2);
                    case "A4/縦/モノクロプリンター用":
                        return OpeLogPrintId.MakeChohyoId(8022001, 3);
                    case "A4/縦/OCR用":
                        return OpeLogPrintId.MakeChohyoId(8022001, 4);
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// 印刷するページ
        /// </summary>
        public override IEnumerable<PrintPage> Contents
        {
            get
            {
                // A new one-element array is built on each read, so the print run gets exactly
                // this one page.
                return new[] { this.printStaticPage };
            }
        }
    }

    public class TaishokuShotokuHaigushaPrintData
    {
        public string 氏名 { get; set; }

        public bool 寡婦 { get; set; }

        public bool ひとり親 { get; set; }

        /// <summary>
        /// The list is created here so that callers such as the presenter can Add rows straight
        /// away without a null check.
        /// </summary>
        public System.Collections.Generic.List<Obtato.Kaikei.Shotoku.Data.退職所得のある配偶者親族明細> Items { get; set; } = new System.Collections.Generic.List<Obtato.Kaikei.Shotoku.Data.退職所得のある配偶者親族明細>();
    }
}
