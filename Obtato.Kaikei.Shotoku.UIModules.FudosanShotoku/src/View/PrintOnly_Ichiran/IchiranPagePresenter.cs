/*
 * Builds the list-style report for printing: it owns an IchiranPage bound to itself, loads
 * property records through the adapter wrapper into PrintData, and gives the page and its page
 * count to the print pipeline. Settings flow into the static Parameter, which the header and
 * footer also bind to, and each accepted update re-queries the data. PropertyChanged on PrintData
 * lets the page's bindings refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using System.Windows;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models.Fudosan;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.Controller;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Ichiran
{
    /// <summary>
    /// 見開き一覧帳票構築ページ作成クラス
    /// </summary>
    public class IchiranPagePresenter
        : IIchiranPagePresenter
        , IPagePresenter
        , IReport
        , INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so every presenter instance and every header and footer share one parameter
        /// object.
        /// </summary>
        private static readonly IchiranPrintParameter _parameter = new IchiranPrintParameter();
        public static IchiranPrintParameter Parameter { get { return _parameter; } }

        /// <summary>
        /// Ignores settings for other report types and returns false without reloading; otherwise
        /// the returned flag comes from the parameter update.
        /// </summary>
        public bool UpdateParameter(FudosanPrintSetting fps)
        {
            if (fps.ChohyoType == ChohyoType.Ichiran)
            {
                var ret = Parameter.UpdateByFudosanPrintSetting(fps);
                // Reloaded after the update because the name-sort flag feeds entity creation.
                RetrieveData();
                return ret;
            }
            return false;
        }

        public IchiranPagePresenter(IUnityContainer container, IEventAggregator eventAggregator)
        {
            this.IchiranPage = new IchiranPage();
            // The page binds to the presenter, so PrintData changes reach the grid.
            this.IchiranPage.DataContext = this;

            using (var jwa = new JigyoshoSetteiAdapterWrapper())
            {
                Parameter.JigyoushoMei = jwa.KaishaName;
            }

            RetrieveData();
        }

        #region IReport メンバ

        public string 書式 { get; set; }
        public Obtato.Kaikei.Shotoku.申告区分 申告区分 { get; set; }

        #endregion

        private void RetrieveData()
        {
            using(var fsawrapper = new FudosanShotokuAdapterWrapper())
            {
                var querydic = fsawrapper.QueryDic();
                // Records are put in their stored order first; CreatePrintEntities then receives
                // the name-sort flag.
                var recs = querydic.Values.OrderBy(rec => rec.order);
                this.PrintData = IchiranPrintEntity.CreatePrintEntities(recs, Parameter.IsSortByName);
            }
        }

        private IEnumerable<IchiranPrintEntity> _printData;
        public IEnumerable<IchiranPrintEntity> PrintData
        {
            get
            {
                return _printData;
            }
            set
            {
                // Reference comparison: assigning the same sequence raises no change, any new one
                // does.
                if (_printData == value)
                {
                    return;
                }
                _printData = value;
                OnPropertyChanged("PrintData");
            }
        }

        #region IPagePresenter メンバ

        public int GetPageCount()
        {
            int pages = 1;
            int recordCount = this.PrintData.Count();
            if(0 < recordCount)
            {
                int numRecsOnPage = this.IchiranPage.PrintPageData.RecordsPerPage;
                // Ceiling division: 45 records at 20 per page give 2 full pages plus a remainder
                // of 5, so 3 pages; no records still count as 1 page.
                pages = recordCount / numRecsOnPage;
                if (recordCount % numRecsOnPage != 0)
                {
                    pages++;
                }
            }
            return pages;
        }
        private IchiranPage IchiranPage { get; set; }
        public PrintPage Page
        {
            get
            {
                return null == this.IchiranPage ? null : this.IchiranPage.PrintPageData;
            }
        }

        #endregion

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propName)
        {
            if (null == this.PropertyChanged)
            {
                return;
            }
            this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        #endregion

        #region IReport メンバ


        public bool IsMyNumberPrinted()
        {
            return false;
        }

        public int OpeLogId
        {
            get
            {
                // The operation log id depends on the filing kind in 申告区分; any other kind yields
                // 0.
                if (申告区分 == Obtato.Kaikei.Shotoku.申告区分.青)
                {
                    return 801020102;
                }
                else if (申告区分 == Obtato.Kaikei.Shotoku.申告区分.収支内訳書不動産)
                {
                    return 801040102;
                }
                return 0;
            }
        }

        #endregion

        public IEnumerable<PrintPage> Contents
        {
            get
            {
                // Always one element: the whole list is a single PrintPage.
                return new PrintPage[] { this.Page };
            }
        }
    }
}
