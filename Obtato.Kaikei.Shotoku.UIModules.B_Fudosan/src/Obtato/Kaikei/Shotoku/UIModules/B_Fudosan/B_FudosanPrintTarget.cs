/*
 * Builds the print-target list for the real-estate blue-return statement: a root item followed by
 * one item per page, each wrapping that page's report resolved from the container. For each of the
 * four paper formats, the constructor stores a filtered sequence in the base's _shoshikiList.
 * Field-level items are kept only for the two OCR formats, and items flagged unavailable for
 * copies are dropped when Hikae is set. The page item list is built once and shared by all
 * formats, with format-specific items from the base appended after it.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Shotoku.Interface;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page3;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page4;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan
{
    /// <summary>
    /// 不動産所得印刷対象クラス
    /// </summary>
    public class B_FudosanPrintTarget : FudosanShotoku.FudosanPrintTarget, IB_FudosanPrintTarget
    {
        /// <summary>
        /// 書式一覧を格納する配列
        /// </summary>
        private readonly string[] _formats = 
            {
                "A4/横/カラー",
                "A4/横/モノクロプリンター用",
                "A4/横/OCR用(表題の年分印刷なし)",
                "A4/横/OCR用(表題の年分印刷あり)"
            };

        /// <summary>
        /// Unityコンテナ
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// 印刷対象領域内容
        /// </summary>
        public override string Description
        {
            get { return "青色申告決算書#不動産"; }
        }

        /// <summary>
        /// 印刷ページ情報
        /// </summary>
        private List<IPrintPageInfo> _pageInfoList;

        /// <summary>
        /// 印刷対象
        /// </summary>
        private IList<PrintTaishoItem> _itemList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public B_FudosanPrintTarget(IUnityContainer container)
            : base(container)
        {
            // Has to be set before anything enumerates GetTaishoList, because CreateTaishoList
            // resolves the pages through _container.
            _container = container;

            foreach (string shoshiki in this.GetShoshiki())
            {
                // GetTaishoList is an iterator, so none of its body runs here, including the Hikae
                // check; it runs each time the stored sequence is enumerated.
                _shoshikiList.Add(shoshiki, GetTaishoList(shoshiki));
            }

            // 印刷ページ情報
            _pageInfoList = new List<IPrintPageInfo>();
        }

        /// <summary>
        /// 書式一覧を取得する
        /// </summary>
        /// <returns>書式一覧</returns>
        public IEnumerable<string> GetShoshiki()
        {
            // Returns the backing array itself. Its two OCR strings must stay identical to the
            // names tested in GetTaishoList, or field items stop appearing for those formats.
            return _formats;
        }

        /// <summary>
        /// 書式のとれる印刷対象項目一覧を返す
        /// </summary>
        /// <returns>印刷対象項目一覧</returns>
        IEnumerable<PrintTaishoItem> GetTaishoList(string shoshiki)
        {
            // 印刷対象項目一覧は一度だけ作成する
            if (_itemList == null)
            {
                // ToList fixes the items, so every format and every enumeration filters the same
                // instances rather than creating new item objects.
                _itemList = this.CreateTaishoList().ToList();
            }

            foreach (var item in _itemList)
            {
                // OCR用以外の書式では項目単位の印刷対象を除く
                // 控え印刷時は控えで使えない印刷対象を除く
                if ((shoshiki != "A4/横/OCR用(表題の年分印刷なし)" && shoshiki != "A4/横/OCR用(表題の年分印刷あり)" && item is Print.KaikeiPrintTaishoFieldItem)
                    || (this.Hikae && item is Print.KaikeiPrintTaishoItem && (item as Print.KaikeiPrintTaishoItem).UnavailableWhenHikae))
                {
                    // Example: under "A4/横/カラー" a KaikeiPrintTaishoFieldItem is skipped. Under
                    // either OCR format it passes, unless Hikae is set and it is
                    // UnavailableWhenHikae.
                    continue;
                }

                yield return item;
            }

            // 書式のとれる印刷対象項目一覧を返す
            foreach (var item in this.CreatePrintTaishoItemList(_container, shoshiki))
            {
                // Format-specific items follow the shared ones and are not passed through the
                // filter above.
                yield return item;
            }
        }

        /// <summary>
        /// 印刷対象項目一覧を作成する
        /// </summary>
        /// <returns>印刷対象項目一覧</returns>
        public IEnumerable<PrintTaishoItem> CreateTaishoList()
        {
            // 2014/09/16 決算書修正 >>>
            // 1ページ
            var page1 = _container.Resolve<IB_FudosanPage1>() as B_FudosanPage1;

            // 2ページ
            var page2 = _container.Resolve<IB_FudosanPage2>() as B_FudosanPage2;

            // 3ページ
            var page3 = _container.Resolve<IB_FudosanPage3>() as B_FudosanPage3;

            // 4ページ
            var page4 = _container.Resolve<IB_FudosanPage4>() as B_FudosanPage4;
            // 2014/09/16 決算書修正 <<<

            // 不動産所得用青色決算書
            yield return new Print.KaikeiPrintTaishoRootItem("青色申告決算書（不動産所得用）");

            // 1ページ
            yield return new Print.KaikeiPrintTaishoItem("1ページ", new IReport[] {page1} );

            // 2ページ
            yield return new Print.KaikeiPrintTaishoItem("2ページ", new IReport[] {page2} );

            // 2014/09/16 決算書修正 >>>
            // 3ページ
            yield return new Print.KaikeiPrintTaishoItem("3ページ", new IReport[] { page3 });

            // 4ページ
            yield return new Print.KaikeiPrintTaishoItem("4ページ", new IReport[] { page4 });
            // 2014/09/16 決算書修正 <<<
        }

        /// <summary>
        /// 印刷対象画面名
        /// </summary>
        public override string ScreenName
        {
            get { return "青色申告決算書"; }
        }

        /// <summary>
        /// 申告区分
        /// </summary>
        protected override 申告区分 申告区分
        {
            // Tells the base class that this target is for a blue return.
            get { return 申告区分.青; }
        }
    }
}
