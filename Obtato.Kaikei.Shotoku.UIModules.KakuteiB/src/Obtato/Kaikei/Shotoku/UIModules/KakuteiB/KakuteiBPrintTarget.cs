/*
 * Builds the printable pages of the income tax return and, for each print format, the list of
 * items a print dialog offers. The constructor first runs CreatePageInstance, which resolves or
 * creates every page view from the Unity container. Several pages exist only when a bool flag in
 * the WPF application resources is true, and that method ends by activating the lazy tabs. It then
 * fills ShoshikiList with one lazily filtered sequence per format, all drawn from one cached list
 * built by CreateTaishoList. The field items in that list write check-box changes straight back
 * into the OCR print option objects of the resolved return data.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Interface;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Iryouhi;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.IryouhiKojoDaishi;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_1;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_2;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_DaishiPage1;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_DaishiPage2;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_FuyouShinzoku;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_SengyoSenjuUchiwake;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_SonekiTsusan;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SelfMedicationDaishi;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.ShotokuUchiwake;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.TaishokuShotokuHaigusha;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page3;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page4;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_1;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_2;
using Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View.Page1;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB
{
    public class KakuteiBPrintTarget :
        Obtato.Kaikei.Shotoku.Interface.IKakuteiBPrintTarget,
        Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.IShotokuUchiwakePrintTarget
    {
        /// <summary>
        /// Separate from ScreenName below; the two strings differ only by the trailing '#'.
        /// </summary>
        public string Description
        {
            get { return "所得税確定申告書#"; }
        }
        /// <summary>
        /// Defined as a constant so the same string serves as an entry in _formats and as the key
        /// GetTaishoList compares against to keep OCR-only field items.
        /// </summary>
        private const string OCR = "A4/縦/OCR用";
        /// <summary>
        /// The three format names, in the order they become ShoshikiList keys; Dictionary.Add in
        /// the constructor would throw if two of them were equal.
        /// </summary>
        private readonly string[] _formats = { 
            "A4/縦/カラー",
            "A4/縦/モノクロプリンター用", 
            OCR
        };

        /// <summary>
        /// One entry per format, keyed by the strings in _formats; each value is an unevaluated
        /// iterator from GetTaishoList, so its filtering runs again every time a caller enumerates
        /// it.
        /// </summary>
        private Dictionary<string, IEnumerable<Obtato.CommonApp.Print.Window.PrintTaishoItem>> _shoshikiList;
        public Dictionary<string, IEnumerable<Obtato.CommonApp.Print.Window.PrintTaishoItem>> ShoshikiList
        {
            get
            {
                return _shoshikiList;
            }
        }

        /// <summary>
        /// Source of every resolved view, presenter and data object; the cleanup action registered
        /// in the constructor sets it to null.
        /// </summary>
        private IUnityContainer _container;
        private KakuteiBPage1 _kakuteiBPage1;
        private KakuteiBPage2 _kakuteiBPage2;

        private IryouhiForm _iryouhi;
        private IryouhiKojoDaishiView _iryouhiKojoDaishi;
        private SelfMedicationDaishiView _selfMedDaishi;
        private FuhyoPage1View _fuhyoPage1;
        private FuhyoPage2View _fuhyoPage2;
        private JotoPage1View _jotoPage1;
        private JotoPage2View _jotoPage2;
        /// <summary>
        /// Null unless the KakuteiBPage3Visible resource was true when CreatePageInstance ran; the
        /// two page-four fields below follow KakuteiBPage4Visible the same way.
        /// </summary>
        private View.Page3.KakuteiBPage3 _shinkoku3;
        private View.Page4_1.KakuteiBPage4_1 _shinkoku4Page1;
        private View.Page4_2.KakuteiBPage4_2 _shinkoku4Page2;

        /// <summary>
        /// 譲渡所得の内訳書（土地・建物用）の各ページをまとめて保持する
        /// </summary>
        private class JotoShotokuUchiwakeSet
        {
            /// <summary>
            /// The four lists stay index-aligned: each SetupJotoShotokuPages call appends exactly
            /// one view to every list, so position n in each list belongs to the same set of pages.
            /// </summary>
            public List<TochiTatePage1View> _page1List;
            public List<TochiTatePage2View> _page2List;
            public List<TochiTatePage3View> _page3List;
            public List<TochiTatePage4View> _page4List;
            /// <summary>
            /// Set only for index 0, and only when the data flag checked in SetupJotoShotokuPages
            /// is true; CreateTaishoList_ForJotoShotoku uses its null state to choose between four
            /// and six pages.
            /// </summary>
            public TochiTatePage5_1View _page5_1;
            public TochiTatePage5_2View _page5_2;
        }
        /// <summary>
        /// Stays null until the first SetupJotoShotokuPages call, so code that reads it must run
        /// under the same JotoShotokuVisible flags.
        /// </summary>
        private JotoShotokuUchiwakeSet _jotoShotokuUchiwakeSet;

        private SakimonoMeisaiPage1View _sakimonoMeisaiPage1;
        private SakimonoFuhyoPage1View _sakimonoFuhyoPage1;

        private FuyouShinzoku _fuyouShinzoku;
        private SengyoSenjuUchiwake _sengyoSenjuUchiwake;
        private SonekiTsusan _sonekiTsusan;
        private DaishiPage1 _daishiPage1;
        private DaishiPage2 _daishiPage2;
        /// <summary>
        /// Kept as a field so that UpdateSetting can pass print settings to the presenter behind
        /// _shotokuPages.
        /// </summary>
        private ShotokuPagePresenter _shotokuPagePresenter;
        private ShotokuViews _shotokuPages;
        private TaishokuShotokuHaigusha _taishokuShotokuHaigusha;

        /// <summary>
        /// Must run before any print item is created, because CreateTaishoList captures these
        /// fields by value when it is enumerated. A field left null here ends up inside an item if
        /// the matching resource flag changes before then.
        /// </summary>
        private void CreatePageInstance()
        {
            // The casts to concrete view types throw InvalidCastException if the container maps an
            // interface to some other implementation.
            _kakuteiBPage1 = (KakuteiBPage1)_container.Resolve<IKakuteiBPage1>();
            _kakuteiBPage2 = (KakuteiBPage2)_container.Resolve<IKakuteiBPage2>();

            // Each optional section below loads its module through the module manager before
            // resolving its views. The (bool) unboxing casts throw if the resource key is missing
            // or holds a non-bool.
            var manager = _container.Resolve<IModuleManager>();

            // 第三表
            if ((bool)System.Windows.Application.Current.Resources["KakuteiBPage3Visible"])
            {
                _shinkoku3 = (KakuteiBPage3)_container.Resolve<IKakuteiBPage3>();
            }


            // 第四表(一)と第四表(二)
            if ((bool)System.Windows.Application.Current.Resources["KakuteiBPage4Visible"])
            {

                _shinkoku4Page1 = (KakuteiBPage4_1)_container.Resolve<IKakuteiBPage4_1>();
                _shinkoku4Page2 = (KakuteiBPage4_2)_container.Resolve<IKakuteiBPage4_2>();
            }

            if ((bool)System.Windows.Application.Current.Resources["FuhyoJotoVisible"])
            {
                // Loaded before Resolve so that the module can register the IFuhyoPage1View and
                // IFuhyoPage2View types first; the stock-transfer and futures blocks below follow
                // the same pattern.
                manager.LoadModule("ShinkokuFuhyoModule");
                _fuhyoPage1 = (FuhyoPage1View)_container.Resolve<IFuhyoPage1View>();
                _fuhyoPage2 = (FuhyoPage2View)_container.Resolve<IFuhyoPage2View>();
            }

            if ((bool)System.Windows.Application.Current.Resources["KabuJotoVisible"])
            {
                manager.LoadModule("ShinkokuJotoModule");
                _jotoPage1 = (JotoPage1View)_container.Resolve<IJotoPage1View>();
                _jotoPage2 = (JotoPage2View)_container.Resolve<IJotoPage2View>();

            }
            // The module is loaded only in this first branch. The second and third sets reuse it,
            // so they depend on this flag being true as well.
            if ((bool)System.Windows.Application.Current.Resources["JotoShotokuVisible"])
            {
                manager.LoadModule("ShinkokuJotoShotokuModule");
                // The index picks which TochiTate entry the new presenter binds to. The lists are
                // appended in call order, so the calls must come as 0, 1, 2 with none skipped for
                // list positions to match indexes.
                SetupJotoShotokuPages(0);
            }

            // The "as bool? == true" form treats a missing or non-bool resource as false, unlike
            // the direct (bool) casts used elsewhere, which throw.
            if (System.Windows.Application.Current.Resources["JotoShotokuVisible2"] as bool? == true)
            {
                SetupJotoShotokuPages(1);
            }
            if (System.Windows.Application.Current.Resources["JotoShotokuVisible3"] as bool? == true)
            {
                SetupJotoShotokuPages(2);
            }

            if ((bool)System.Windows.Application.Current.Resources["SakimonoMeisaiVisible"])
            {
                manager.LoadModule("ShinkokuSakimonoMeisaiModule");
                _sakimonoMeisaiPage1 = (SakimonoMeisaiPage1View)_container.Resolve<ISakimonoMeisaiPage1View>();
            }

            if ((bool)System.Windows.Application.Current.Resources["SakimonoFuhyoVisible"])
            {
                manager.LoadModule("ShinkokuSakimonoFuhyoModule");
                _sakimonoFuhyoPage1 = (SakimonoFuhyoPage1View)_container.Resolve<ISakimonoFuhyoPage1View>();
            }

            // The pages built from here on are created directly rather than resolved. Each gets
            // its own presenter, and all of them share the same event aggregator and view
            // presenter.
            var eventAggregator = _container.Resolve<IEventAggregator>();
            var viewPresenter = _container.Resolve<IKakuteiBViewPresenter>();
            _iryouhi = new View.Iryouhi.IryouhiForm(new View.Iryouhi.IryouhiPagePresenter(_container, eventAggregator, viewPresenter), eventAggregator);
            _iryouhiKojoDaishi = new View.IryouhiKojoDaishi.IryouhiKojoDaishiView(new View.IryouhiKojoDaishi.IryouhiKojoDaishiPagePresenter(_container, eventAggregator, viewPresenter), eventAggregator);
            _selfMedDaishi = new View.SelfMedicationDaishi.SelfMedicationDaishiView(new View.SelfMedicationDaishi.SelfMedicationDaishiPagePresenter(_container, eventAggregator,viewPresenter),eventAggregator);

            _fuyouShinzoku =new View.PrintOnly_FuyouShinzoku.FuyouShinzoku(new View.PrintOnly_FuyouShinzoku.FuyouShinzokuPresenter(_container, eventAggregator, viewPresenter), eventAggregator);
            _sengyoSenjuUchiwake = new View.PrintOnly_SengyoSenjuUchiwake.SengyoSenjuUchiwake(new View.PrintOnly_SengyoSenjuUchiwake.SengyoSenjuUchiwakePresenter(_container, eventAggregator, viewPresenter), eventAggregator);

            // Mirrors the condition in CreateTaishoList that yields the 損益の通算の計算書 item, so this
            // view exists exactly when that item is produced.
            if (!(bool)System.Windows.Application.Current.Resources["KakuteiBPage4Visible"])
            {
                _sonekiTsusan = new View.PrintOnly_SonekiTsusan.SonekiTsusan(new View.PrintOnly_SonekiTsusan.SonekiTsusanPresenter(_container, eventAggregator, viewPresenter), eventAggregator);
            }

            _daishiPage1 = new DaishiPage1(new DaishiPage1Presenter(_container, eventAggregator, viewPresenter), eventAggregator);
            _daishiPage2 = new DaishiPage2(new DaishiPage2Presenter(_container, eventAggregator, viewPresenter), eventAggregator);

            _shotokuPagePresenter = new ShotokuPagePresenter(_container, eventAggregator, viewPresenter);
            _shotokuPages = new ShotokuViews(_container, _shotokuPagePresenter, eventAggregator);
            // Called with 20 before the pages are wrapped into a print item.
            _shotokuPages.SplitedPages(20);

            _taishokuShotokuHaigusha = new TaishokuShotokuHaigusha(new TaishokuShotokuHaigushaPresenter(_container, eventAggregator, viewPresenter), eventAggregator);

            // Runs last, after every view above exists, so that the tabs it activates find their
            // pages already built.
            AllLoadPage();
        }

        /// <summary>
        /// Adds one set of land and building transfer pages bound to the given index, creating the
        /// holder and its four lists on first use.
        /// </summary>
        private void SetupJotoShotokuPages(int index)
        {
            if (_jotoShotokuUchiwakeSet == null)
            {
                _jotoShotokuUchiwakeSet = new JotoShotokuUchiwakeSet();
                _jotoShotokuUchiwakeSet._page1List = new List<TochiTatePage1View>();
                _jotoShotokuUchiwakeSet._page2List = new List<TochiTatePage2View>();
                _jotoShotokuUchiwakeSet._page3List = new List<TochiTatePage3View>();
                _jotoShotokuUchiwakeSet._page4List = new List<TochiTatePage4View>();
            }

            var eventAggregator = _container.Resolve<IEventAggregator>();
            // A fresh view presenter per index; SetBindData ties it to that index before the page
            // presenters built on it are created.
            var presenter = new ShinkokuJotoShotokuViewPresenter(_container, eventAggregator);
            presenter.SetBindData(index);
            var page1Presenter = new TochiTatePage1PagePresenter(_container, eventAggregator, presenter);
            _jotoShotokuUchiwakeSet._page1List.Add(new TochiTatePage1View(page1Presenter, eventAggregator));
            var page2Presenter = new TochiTatePage2PagePresenter(_container, eventAggregator, presenter);
            _jotoShotokuUchiwakeSet._page2List.Add(new TochiTatePage2View(page2Presenter, eventAggregator));
            var page3Presenter = new TochiTatePage3PagePresenter(_container, eventAggregator, presenter);
            _jotoShotokuUchiwakeSet._page3List.Add(new TochiTatePage3View(page3Presenter, eventAggregator));
            var page4Presenter = new TochiTatePage4PagePresenter(_container, eventAggregator, presenter);
            _jotoShotokuUchiwakeSet._page4List.Add(new TochiTatePage4View(page4Presenter, eventAggregator));

            // Pages 5-1 and 5-2 are built only for the first set, and only when TochiTate[0]'s
            // page-one 区分5面 flag is true. For indexes 1 and 2 these fields are never touched.
            if (index == 0 && _container.Resolve<Data.所得税申告書_V2_0>().申告書B.AsV20().TochiTate[0].TochiTatePage1.AsV20().区分5面)
            {
                var page5_1Presenter = new TochiTatePage5_1PagePresenter(_container, eventAggregator, presenter);
                _jotoShotokuUchiwakeSet._page5_1 = new TochiTatePage5_1View(page5_1Presenter, eventAggregator);
                var page5_2Presenter = new TochiTatePage5_2PagePresenter(_container, eventAggregator, presenter);
                _jotoShotokuUchiwakeSet._page5_2 = new TochiTatePage5_2View(page5_2Presenter, eventAggregator);
            }
        }

        /// <summary>
        /// Construction does all the work: pages are built, then ShoshikiList gets one entry per
        /// format.
        /// </summary>
        public KakuteiBPrintTarget(IUnityContainer container)
        {
            _container = container;
            _shoshikiList = new Dictionary<string, IEnumerable<Obtato.CommonApp.Print.Window.PrintTaishoItem>>();
            // Must precede the loop below; the items later built from GetTaishoList read the view
            // fields this call fills.
            CreatePageInstance();

            // GetTaishoList is an iterator, so nothing is built here. _itemList and the filtering
            // are produced only when a ShoshikiList value is first enumerated.
            foreach (var shoshiki in this.GetShoshiki())
            {
                _shoshikiList.Add(shoshiki, this.GetTaishoList(shoshiki));
            }

            // Registers an action with Remover.List that sets _container and _shoshikiList to
            // null. Any use of this object after that action runs would find those fields empty.
            Remover.List.Add(() =>
            {
                _container = null;
                _shoshikiList = null;
            });
        }

        /// <summary>
        /// Returns the _formats array itself rather than a copy.
        /// </summary>
        public IEnumerable<string> GetShoshiki()
        {
            return _formats;
        }

        /// <summary>
        /// Cache shared by every format. The first enumeration of any ShoshikiList entry fills it,
        /// and all formats then see the same item instances, so a check change made under one
        /// format shows under the others.
        /// </summary>
        IList<Obtato.CommonApp.Print.Window.PrintTaishoItem> _itemList;
        /// <summary>
        /// Filters the cached list for one format. Because this is an iterator, Hikae and the
        /// format are re-tested on every enumeration, while CreateTaishoList runs only once.
        /// </summary>
        private IEnumerable<Obtato.CommonApp.Print.Window.PrintTaishoItem> GetTaishoList(string shoshiki)
        {
            if (_itemList == null)
            {
                _itemList = this.CreateTaishoList().ToList();
            }

            // && binds tighter than ||, so an item is skipped if it is a field item and the format
            // is not OCR, or if Hikae is true and the item is marked UnavailableWhenHikae. For
            // example, with "A4/縦/カラー" the 確定区分 field is dropped, and with Hikae set the 添付書類台紙
            // item is dropped in every format.
            foreach (var item in _itemList)
            {
                // OCRのとき以外はカスタムフィールドは返さない
                if (shoshiki != OCR
                    && item is Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem
                    || Hikae && item is Shotoku.UIModules.Print.KaikeiPrintTaishoItem && ((Shotoku.UIModules.Print.KaikeiPrintTaishoItem)item).UnavailableWhenHikae)
                {
                    continue;
                }
                yield return item;
            }
        }

        /// <summary>
        /// Yields the full print tree in display order: a root item, each form page, and after the
        /// first four forms the OCR field items that belong to it. The resource flags, and 控除区分 of
        /// _iryouhi, are read at enumeration time; after _itemList caches the result, later changes
        /// are not seen.
        /// </summary>
        public IEnumerable<Obtato.CommonApp.Print.Window.PrintTaishoItem> CreateTaishoList()
        {
            var page1 = new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoRootItem("所得税確定申告書");

            yield return page1;

            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("第一表",
                _kakuteiBPage1);

            // The option object is captured once. Each field item below starts checked according
            // to one of its bool members, and its チェック変更時の処理 callback writes the new check state
            // back to that same member.
            var optionOCRPage1 = _container.Resolve<Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0>().申告書B.Page1.AsV60().OCR印刷オプション_V2.AsV120();

            // Label and member do not always match by name: 整理番号 toggles 番号, and on the second
            // page 確定区分 toggles 年度.
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("確定区分", optionOCRPage1.年度確定区分)
            {
                チェック変更時の処理 = b => optionOCRPage1.年度確定区分 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("住所", optionOCRPage1.住所)
            {
                チェック変更時の処理 = b => optionOCRPage1.住所 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("個人番号", optionOCRPage1.個人番号)
            {
                チェック変更時の処理 = b => optionOCRPage1.個人番号 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("氏名", optionOCRPage1.氏名)
            {
                チェック変更時の処理 = b => optionOCRPage1.氏名 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("屋号", optionOCRPage1.屋号)
            {
                チェック変更時の処理 = b => optionOCRPage1.屋号 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("電話番号", optionOCRPage1.電話番号)
            {
                チェック変更時の処理 = b => optionOCRPage1.電話番号 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("整理番号", optionOCRPage1.番号)
            {
                チェック変更時の処理 = b => optionOCRPage1.番号 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("基礎控除額", optionOCRPage1.基礎控除額)
            {
                チェック変更時の処理 = b => optionOCRPage1.基礎控除額 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("予定納税額", optionOCRPage1.予定納税額)
            {
                チェック変更時の処理 = b => optionOCRPage1.予定納税額 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("種類", optionOCRPage1.種類)
            {
                チェック変更時の処理 = b => optionOCRPage1.種類 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("整理欄", optionOCRPage1.整理欄)
            {
                チェック変更時の処理 = b => optionOCRPage1.整理欄 = b,
            };

            // The second page follows the same pattern, reading its options from Page2Main rather
            // than Page1.
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("第二表",
                _kakuteiBPage2);

            var optionOCRPage2 = _container.Resolve<Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0>().申告書B.Page2Main.AsV60().OCR印刷オプション_V2.AsV110();

            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("確定区分", optionOCRPage2.年度)
            {
                チェック変更時の処理 = b => optionOCRPage2.年度 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("整理番号", optionOCRPage2.番号)
            {
                チェック変更時の処理 = b => optionOCRPage2.番号 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("住所", optionOCRPage2.住所)
            {
                チェック変更時の処理 = b => optionOCRPage2.住所 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("屋号", optionOCRPage2.屋号)
            {
                チェック変更時の処理 = b => optionOCRPage2.屋号 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("氏名", optionOCRPage2.氏名)
            {
                チェック変更時の処理 = b => optionOCRPage2.氏名 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("親族の内訳", optionOCRPage2.扶養控除の内訳)
            {
                チェック変更時の処理 = b => optionOCRPage2.扶養控除の内訳 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("事業専従者の内訳", optionOCRPage2.事業専従者の内訳)
            {
                チェック変更時の処理 = b => optionOCRPage2.事業専従者の内訳 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("退職所得のある配偶者・親族", optionOCRPage2.退職所得のある配偶者親族)
            {
                チェック変更時の処理 = b => optionOCRPage2.退職所得のある配偶者親族 = b,
            };
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("税理士名", optionOCRPage2.税理士名)
            {
                チェック変更時の処理 = b => optionOCRPage2.税理士名 = b,
            };

            // 第三表(分離課税用)印刷対象
            if ((bool)System.Windows.Application.Current.Resources["KakuteiBPage3Visible"])
            {
                // Refers to _shinkoku3, which CreatePageInstance filled only under this same flag.
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("第三表（分離課税用）",
                    _shinkoku3);

                // Pages three and four reach their OCR options through AsV20() and no further
                // conversion, unlike pages one and two.
                var optionOCRPage3 = _container.Resolve<Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0>().申告書B.AsV20().Shinkoku3.OCR印刷オプション;

                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("年度、確定区分", optionOCRPage3.年度確定区分)
                {
                    チェック変更時の処理 = b => optionOCRPage3.年度確定区分 = b,
                };
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("住所", optionOCRPage3.住所)
                {
                    チェック変更時の処理 = b => optionOCRPage3.住所 = b,
                };
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("氏名", optionOCRPage3.氏名)
                {
                    チェック変更時の処理 = b => optionOCRPage3.氏名 = b,
                };
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("屋号", optionOCRPage3.屋号)
                {
                    チェック変更時の処理 = b => optionOCRPage3.屋号 = b,
                };
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("整理番号", optionOCRPage3.番号)
                {
                    チェック変更時の処理 = b => optionOCRPage3.番号 = b,
                };

            }
            // 第四表(一)と第四表(二)
            if ((bool)System.Windows.Application.Current.Resources["KakuteiBPage4Visible"])
            {

                // A single item covering both page-four views, followed by one shared set of OCR
                // fields taken from Shinkoku4Page1.
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("第四表（損失申告用）",
                    _shinkoku4Page1,
                    _shinkoku4Page2
                );

                var optionOCRPage4 = _container.Resolve<Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0>().申告書B.AsV20().Shinkoku4Page1.OCR印刷オプション;

                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("年度、確定区分", optionOCRPage4.年度確定区分)
                {
                    チェック変更時の処理 = b => optionOCRPage4.年度確定区分 = b,
                };
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("住所", optionOCRPage4.住所)
                {
                    チェック変更時の処理 = b => optionOCRPage4.住所 = b,
                };
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("氏名", optionOCRPage4.氏名)
                {
                    チェック変更時の処理 = b => optionOCRPage4.氏名 = b,
                };
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoFieldItem("整理番号", optionOCRPage4.番号)
                {
                    チェック変更時の処理 = b => optionOCRPage4.番号 = b,
                };
            }

            // 添付書類台紙
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("添付書類台紙", false, _daishiPage1, _daishiPage2)
            {
                UnavailableWhenHikae = true
            };

            // 所得の内訳書
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("所得の内訳書", false, _shotokuPages);


            // 損益の通算の計算書 ※第四表で付表１がセットになってるから、こっちは必ずいらない。
            if (!(bool)System.Windows.Application.Current.Resources["KakuteiBPage4Visible"])
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("損益の通算の計算書", false, _sonekiTsusan);

            // セルフメディケーション税制の明細書
            if (_iryouhi.控除区分 == 医療費の控除区分.セルフメディケーション)
            {
                // The 控除区分 of _iryouhi picks exactly one pair of items: the self-medication
                // statement and its backing sheet, or the medical expense statement and its
                // backing sheet. Both statements print _iryouhi.Pages and differ only in the
                // report added to Reports.
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("セルフメディケーション税制の明細書", false, _iryouhi.Pages)
                {
                    Reports = { _iryouhi.SelfMedicationView }
                };

                // UnavailableWhenHikae makes GetTaishoList omit this item whenever Hikae is true;
                // the medical expense backing sheet below is marked the same way.
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("セルフメディケーション税制の明細書（添付書類台紙）", false, _selfMedDaishi)
                {
                    UnavailableWhenHikae = true
                };
            }
            else	// 医療費控除の控除区分 == 医療費の控除区分.医療費控除
            {
                // Any value of 控除区分 other than セルフメディケーション lands in this branch.
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("医療費控除の明細書", false, _iryouhi.Pages)
                {
                    Reports = { _iryouhi.IryouhiKojoView }
                };

                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("医療費控除の明細書（添付書類台紙）", false, _iryouhiKojoDaishi)
                {
                    UnavailableWhenHikae = true
                };
            }

            // 親族に関する事項
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("親族に関する事項", false, _fuyouShinzoku);
            // These three items are always yielded, whatever the resource flags say.
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("事業専従者に関する事項", false, _sengyoSenjuUchiwake);
            yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("退職所得のある配偶者・親族に関する事項", false, _taishokuShotokuHaigusha);


            // 付表
            if ((bool)System.Windows.Application.Current.Resources["KabuJotoVisible"]
                || (bool)System.Windows.Application.Current.Resources["FuhyoJotoVisible"]
                || (bool)System.Windows.Application.Current.Resources["SakimonoMeisaiVisible"]
                || (bool)System.Windows.Application.Current.Resources["SakimonoFuhyoVisible"]
                || (bool)System.Windows.Application.Current.Resources["JotoShotokuVisible"]
            )
            {
                // A root item heading the 付表 group. It is yielded when any one of the five flags
                // is true, and each of those flags then adds its own item below.
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoRootItem("付表");
            }

            // Each condition here matches the one in CreatePageInstance that filled the views it
            // uses.
            if ((bool)System.Windows.Application.Current.Resources["KabuJotoVisible"])
            {
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("株式等に係る譲渡所得等の金額の計算明細書",
                    _jotoPage1, _jotoPage2);
            }
            if ((bool)System.Windows.Application.Current.Resources["FuhyoJotoVisible"])
            {
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("確定申告書付表（上場株式等に係る譲渡損失の損益通算及び繰越控除用）",
                     _fuhyoPage1, _fuhyoPage2);
            }
            if ((bool)System.Windows.Application.Current.Resources["SakimonoMeisaiVisible"])
            {
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("先物取引に係る雑所得等の金額の計算明細書",
                    _sakimonoMeisaiPage1);
            }
            if ((bool)System.Windows.Application.Current.Resources["SakimonoFuhyoVisible"])
            {
                yield return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem("確定申告書付表（先物取引に係る繰越損失用）",
                    _sakimonoFuhyoPage1);
            }
            if ((bool)System.Windows.Application.Current.Resources["JotoShotokuVisible"])
            {
                // Yields a single item rather than a sequence, so each index adds exactly one
                // entry to the list.
                yield return CreateTaishoList_ForJotoShotoku(0);
            }
            // Same lenient bool? test as in CreatePageInstance; a missing key yields nothing
            // instead of throwing.
            if (System.Windows.Application.Current.Resources["JotoShotokuVisible2"] as bool? == true)
            {
                yield return CreateTaishoList_ForJotoShotoku(1);
            }
            if (System.Windows.Application.Current.Resources["JotoShotokuVisible3"] as bool? == true)
            {
                yield return CreateTaishoList_ForJotoShotoku(2);
            }
            yield break;
        }
        /// <summary>
        /// Builds the print item for one land and building set. The index is used directly as a
        /// position in the four page lists, so a set must have been added for it. The title numbers
        /// from one: index 2 gives "…【土地・建物用】3枚目".
        /// </summary>
        private Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem CreateTaishoList_ForJotoShotoku(int index)
        {
            // Only the first set can carry pages 5-1 and 5-2; when they exist the item holds six
            // views, and otherwise four.
            if (index == 0 && _jotoShotokuUchiwakeSet._page5_1 != null)
            {
                return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem(string.Format("譲渡所得の内訳書（確定申告書付表兼計算明細書）【土地・建物用】{0}枚目", index + 1),
                    _jotoShotokuUchiwakeSet._page1List[index], _jotoShotokuUchiwakeSet._page2List[index],
                    _jotoShotokuUchiwakeSet._page3List[index], _jotoShotokuUchiwakeSet._page4List[index],
                    _jotoShotokuUchiwakeSet._page5_1, _jotoShotokuUchiwakeSet._page5_2);
            }
            else
            {

                return new Obtato.Kaikei.Shotoku.UIModules.Print.KaikeiPrintTaishoItem(string.Format("譲渡所得の内訳書（確定申告書付表兼計算明細書）【土地・建物用】{0}枚目", index + 1),
                    _jotoShotokuUchiwakeSet._page1List[index], _jotoShotokuUchiwakeSet._page2List[index],
                    _jotoShotokuUchiwakeSet._page3List[index], _jotoShotokuUchiwakeSet._page4List[index]);
            }
        }

        public string ScreenName
        {
            get { return "所得税確定申告書"; }
        }

        /// <summary>
        /// Sets IsActive on the lazy tabs whose pages are printed, which appears to make their
        /// content get built before printing. It returns early, activating nothing, when no
        /// TabPanel is found in the KakuteiBView tab control.
        /// </summary>
        private void AllLoadPage()
        {
            // The "as" cast yields null, and the member access then throws NullReferenceException,
            // if the container's IKakuteiBView is not a KakuteiBView.
            var tabPanel = VisualUtility.FindVisualChild<System.Windows.Controls.Primitives.TabPanel>((_container.Resolve<IKakuteiBView>() as Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.KakuteiBView).KakuteiBTab);

            if (tabPanel == null)
            {
                return;
            }
            // Every child must be a TabItem whose Content is a LazyView; otherwise the foreach
            // cast or the Header access below throws.
            foreach (System.Windows.Controls.TabItem tabItem in tabPanel.Children)
            {
                var lazyView = tabItem.Content as Obtato.Kaikei.Shotoku.Library.UserCtrls.LazyView;

                // Matches on the tab header text, so renaming a tab header drops it from
                // activation without any error.
                switch (lazyView.Header as string)
                {
                    case "第一表":
                    case "第二表":
                        lazyView.IsActive = true;
                        break;

                    // continue here skips to the next tab, so page three stays inactive when its
                    // flag is false.
                    case "第三表":
                        if (!(bool)System.Windows.Application.Current.Resources["KakuteiBPage3Visible"])
                            continue;
                        lazyView.IsActive = true;
                        break;

                    // Both page-four tabs follow the single KakuteiBPage4Visible flag, the same
                    // one that decides whether their views were resolved.
                    case "第四表(一)":
                    case "第四表(二)":
                        if ((bool)System.Windows.Application.Current.Resources["KakuteiBPage4Visible"])
                            lazyView.IsActive = true;
                        break;

                    // Tabs with any other header are left as they are.
                    default:
                        continue;
                }
            }
        }

        public void UpdateSelection(string shoshiki, IEnumerable<bool> selectedList)
        { }



        /// <summary>
        /// Read by GetTaishoList on every enumeration. Setting it changes what ShoshikiList entries
        /// produce from then on, without rebuilding the cached items.
        /// </summary>
        public bool Hikae { get; set; }
        public List<bool> SetHikaeInsatsu(string shoshiki, bool hikae, List<bool> oldSelections)
        {
            return null;
        }

        /// <summary>
        /// Forwards the setting to the presenter created in CreatePageInstance and returns true
        /// whatever that call does.
        /// </summary>
        public bool UpdateSetting(Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.ShotokuUchiwakePrintSetting param)
        {
            _shotokuPagePresenter.UpdatePrintSetting(param);
            return true;
        }
        /// <summary>
        /// Always true for this print target.
        /// </summary>
        public bool IsShotokuUchiwake { get { return true; } }
    }
}
