/*
 * Prepares the printed real-estate income breakdown. The constructor creates the UchiwakePage
 * bound to this presenter, writes the company name into the shared static parameter used by header
 * and footer, and loads every record sorted by order into PrintData. GetPageCount derives the page
 * total from the record count and the page's rows per page. OpeLogId maps the filing type and
 * format string to a log id, and Contents exposes the single PrintPage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.UIModules.Print.View;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.Fudosan;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.CommonApp.Print.OutputDevice.Controls;


namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View
{

    /// <summary>
    /// 不動産所得の内訳の印刷用ページプレゼンター
    /// </summary>
    namespace PrintOnly_Uchiwake
    {
        public class UchiwakePagePresenter : IUchiwakePagePresenter, IPagePresenter, IReport, INotifyPropertyChanged
        {

            private UchiwakePage UchiwakePage { get; set; }

            public PrintPage Page {
                get {
                    // Null only before the constructor assigns UchiwakePage.
                    if (UchiwakePage == null) {
                        return null;
                    }
                    return UchiwakePage.PrintPageData;
                }
            }

            /// <summary>
            /// Static, so every presenter, header and footer share one parameter object, and each
            /// new presenter overwrites the company name for all of them.
            /// </summary>
            private static UchiwakePrintParameter _parameter = new UchiwakePrintParameter();
            public static UchiwakePrintParameter Parameter => _parameter;

            public bool UpdateParameter(FudosanPrintSetting fps)
            {
                // Only the breakdown report type updates the parameter; any other ChohyoType
                // returns false and leaves it untouched.
                return
                    ((fps.ChohyoType == ChohyoType.不動産所得の内訳)?Parameter.UpdateByFudosanPrintSetting(fps):false);
            }

            public UchiwakePagePresenter(IUnityContainer container,
                                     Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator)
            {
                this.UchiwakePage = new UchiwakePage();
                // The page's bindings resolve against this presenter's members, such as PrintData.
                this.UchiwakePage.DataContext = this;

                //事業所名の初期化
                using (JigyoshoSetteiAdapterWrapper jigoSetteiAdapter = new JigyoshoSetteiAdapterWrapper()) {
                    // The wrapper is disposed right after the company name is read.
                    Parameter.JigyoushoMei = jigoSetteiAdapter.KaishaName;
                }

                RetrieveData();
            }

            public string 書式 { get; set; }

            public Obtato.Kaikei.Shotoku.申告区分 申告区分 { get; set; }

            private void RetrieveData()
            {
                using (FudosanShotokuAdapterWrapper fudosanShotokuWrapper = new FudosanShotokuAdapterWrapper()) {
                    // QueryDic is called while the wrapper is still open; only the orderby over
                    // its values is deferred until the sequence is enumerated.
                    var entries = from rec in fudosanShotokuWrapper.QueryDic().Values
                                  orderby rec.order
                                  select rec;
                    PrintData = UchiwakePrintEntity.CreatePrintEntities(entries);
                }
            }

            private IEnumerable<UchiwakePrintEntity> _printData;
            public IEnumerable<UchiwakePrintEntity> PrintData {
                get {
                    return _printData;
                }
                set {
                    // Reference check: assigning the same sequence object raises nothing, while a
                    // new object with equal content still notifies.
                    if (ReferenceEquals(_printData, value))
                        return;
                    _printData = value;
                    OnPropertyChanged("PrintData");
                }
            }

            /// <summary>
            ///  1ページに印刷できる行数
            ///  データの件数
            ///  ページ数
            ///  を計算して、総ページ数を求めて返す内部処理
            /// </summary>
            public int GetPageCount()
            {
                //1ページも印刷しないことはないので、初期値を1
                int pageCount = 1;

                //データの件数
                int dataCount = PrintData.Count();

                // Ceiling division after counting, which enumerates PrintData. For example, 45
                // records at 20 per page give 2 full pages plus a remainder of 5, so 3 pages; 0
                // records still give 1.
                if (0 < dataCount) {
                    var recordPerPage = UchiwakePage.PrintPageData.RecordsPerPage;
                    pageCount = dataCount / recordPerPage;
                    if ((dataCount % recordPerPage) != 0) {
                        pageCount++;
                    }
                }

                return pageCount;
            }


            void OnPropertyChanged(string propName)
            {
                var handler = PropertyChanged;
                if (handler != null) {
                    handler(this, new PropertyChangedEventArgs(propName));
                }
            }


            /// <summary>
            /// INotifyPropertyChangedポインタ
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;


            public bool IsMyNumberPrinted()
            {
                //このメソッドの説明には、「印刷対象の書式が個人番号を印刷するかどうかを返します。」とある。
                //そもそも個人番号を印刷するかどうか？の概念がありません。

                return false; //印刷しないことにしておきます
            }

            public int OpeLogId
            {
                get
                {
                    // Both 申告区分 branches recognise the same four 書式 strings; any other 区分, or a
                    // string that matches none of them, falls through to 0.
                    if (申告区分 == Obtato.Kaikei.Shotoku.申告区分.青) {
                        switch (書式) {
                            case "A4/横/カラー":
                                return 801020102;
                            case "A4/横/モノクロプリンター用":
                                return 801020103;
                            case "A4/横/OCR用(表題の年分印刷なし)":
                                return 801020104;
                            case "A4/横/OCR用(表題の年分印刷あり)":
                                return 801020105;
                        }
                    } else if (申告区分 == Obtato.Kaikei.Shotoku.申告区分.収支内訳書不動産) {
                        switch (書式) {
                            case "A4/横/カラー":
                                return 801040102;
                            case "A4/横/モノクロプリンター用":
                                return 801040103;
                            case "A4/横/OCR用(表題の年分印刷なし)":
                                return 801040104;
                            case "A4/横/OCR用(表題の年分印刷あり)":
                                return 801040105;
                        }
                    }
                    return 0;
                }
            }

            public IEnumerable<PrintPage> Contents
            {
                get
                {
                    // Always a one-element array holding Page, which is the page's PrintPageData.
                    return new PrintPage[] { this.Page };
                }
            }

        }

    }
}
