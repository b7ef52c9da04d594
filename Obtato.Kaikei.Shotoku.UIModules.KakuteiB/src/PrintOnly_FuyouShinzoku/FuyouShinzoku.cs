using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_FuyouUchiwake;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_Under16Uchiwake;
using Obtato.Kaikei.Shotoku.Library.DataMember.All_A4P;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_FuyouShinzoku
{
    /// <summary>
    /// Matters on relatives (print only): the dependants' breakdown and the breakdown of dependants under 16, two pages.
    /// </summary>
    public class FuyouShinzoku : PageView
    {
        private readonly FuyouShinzokuPresenter _presenter;

        public FuyouShinzoku(FuyouShinzokuPresenter presenter, IEventAggregator ea)
            : base(ea, NameOfModule_Report.KakuteiB)
        {
            this._presenter = presenter;
            presenter.FuyouUchiwake.Page = new FuyouUchiwake(presenter.FuyouUchiwake);
            presenter.Under16Uchiwake.Page = new Under16Uchiwake(presenter.Under16Uchiwake);
        }

        /// <summary>
        /// The filer's copy leaves the individual number area unprinted.
        /// </summary>
        protected override void OnPrintHikaeChanged(bool isHikae)
        {
            this._presenter.FuyouUchiwake.Page.SetPrintVisibility(isHikae);
            this._presenter.Under16Uchiwake.Page.SetPrintVisibility(isHikae);
        }

        public override IEnumerable<PrintPage> Contents
        {
            get
            {
                return new PrintPage[]
                {
                    this._presenter.FuyouUchiwake.Page.FuyouUchiwakeColor,
                    this._presenter.Under16Uchiwake.Page.Under16UchiwakeColor,
                };
            }
        }

        public override bool IsMyNumberPrinted()
        {
            return !this.IsHikae;
        }

        public override int OpeLogId
        {
            get
            {
                switch (PrintFormat)
                {
                    case "A4/縦/カラー":
                        return OpeLogPrintId.MakeChohyoId(OpeLogPrintId.KPNT_FuyoShinzoku, OpeLogShoshikiId.A4_TATE_COLOR);
                    case "A4/縦/モノクロプリンター用":
                        return OpeLogPrintId.MakeChohyoId(OpeLogPrintId.KPNT_FuyoShinzoku, OpeLogShoshikiId.A4_TATE_MONO);
                    case "A4/縦/OCR用":
                        return OpeLogPrintId.MakeChohyoId(OpeLogPrintId.KPNT_FuyoShinzoku, OpeLogShoshikiId.A4_TATE_OCR);
                    default:
                        return 0;
                }
            }
        }
    }

    /// <summary>
    /// Presenter of the matters on relatives: holds the presenter of each of the two pages.
    /// </summary>
    public class FuyouShinzokuPresenter : PagePresenter
    {
        public FuyouShinzokuPresenter(IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            this.FuyouUchiwake = new FuyouUchiwakePresenter(container, eventAggregator, viewPresenter);
            this.Under16Uchiwake = new Under16UchiwakePresenter(container, eventAggregator, viewPresenter);
        }

        public FuyouUchiwakePresenter FuyouUchiwake { get; private set; }

        public Under16UchiwakePresenter Under16Uchiwake { get; private set; }
    }
}
