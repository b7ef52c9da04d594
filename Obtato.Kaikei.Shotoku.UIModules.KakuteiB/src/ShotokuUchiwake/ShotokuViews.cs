/*
 * Manages the set of printed pages for the income breakdown form. The constructor registers this
 * object as the shared presenter's PageManager, so each later Load can call SplitedPages.
 * SplitedPages throws away the old pages and creates one ShotokuView per block of rows, each bound
 * to its own slice. Contents hands each page's printable element to output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.DataMember.All_A4P;
using Obtato.Kaikei.Shotoku.Library.Events;
using Obtato.Kaikei.Shotoku.Library.Events.Enums;
using Obtato.Kaikei.Shotoku.Library.Convert;
using Obtato.Kaikei.Shotoku.Library.KeyMap;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.ShotokuUchiwake
{
    public class ShotokuViews : PageView, IShotokuViews, IShotokuViewsNew
    {
        private ShotokuPagePresenter _presenter;
        private IUnityContainer _container;
        private IEventAggregator _ea;
        public ShotokuViews(IUnityContainer container, ShotokuPagePresenter presenter,  IEventAggregator ea) : base(ea, NameOfModule_Report.KakuteiB) 
        {
            this._presenter = presenter;
            this._container = container;
            this._ea = ea;

            // From this point on, every presenter Load rebuilds this object's pages.
            this._presenter.PageManager = this;
            this.views = new List<ShotokuView>();
        }

        /// <summary>
        /// The list starts empty and is filled only by SplitedPages.
        /// </summary>
        internal List<ShotokuView> views;

     
        public  void SplitedPages( int recordPerPage)
        {
            this.views.Clear();
            int length = _presenter.BindData.Shotoku.明細.Count;
            
            // The loop runs while a page's first row index is inside the data. For example, 45
            // rows at 20 per page give i = 0, 1 and 2, which makes pages 1 to 3, and the last page
            // is padded with 15 blank rows.
            for (int i = 0; ( i * recordPerPage) < length; i++)
            {
                ShotokuView view = new ShotokuView(_presenter, _ea);
                view.SetPageBind(i+1, i * recordPerPage, recordPerPage);
                this.views.Add(view);
            }

            // With no rows the loop makes no page, so one blank page is added and the form still
            // prints.
            if (length == 0)
            {
                ShotokuView view = new ShotokuView(_presenter, _ea);
                view.SetPageBind(1, 0, recordPerPage);
                this.views.Add(view);
            }

        }
        /// <summary>
        /// This projects lazily, so it reflects whatever views the list holds when it is
        /// enumerated.
        /// </summary>
        public IEnumerable<PrintPage> Pages { get { return views.Select(page => page.ShotokuViewColor); } }
        public ShotokuView FirstView { get { return views.FirstOrDefault(); } }
        public int GetPageCount() { return views.Count(); }

       

        /// <summary>
        /// This form reports that it prints no personal number.
        /// </summary>
        public override bool IsMyNumberPrinted() { return false; }

        public override int OpeLogId
        {
            get
            {
                // The mapping is identical to ShotokuView.OpeLogId, and any unknown format gives
                // 0.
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
        public override IEnumerable<PrintPage> Contents
        {
            get
            {
                // This is enumerated lazily through Pages, so it reflects the latest SplitedPages
                // result.
                return Pages;
            }
        }
    }
}
