/*
 * Supplies the real-estate income print items to the shared print framework and pushes print
 * settings into their page presenters. Constructing a target loads the on-demand module that
 * registers the two page presenter types, which CreatePrintTaishoItemList then resolves. Each
 * item's checked state is kept in a name-keyed dictionary that outlives the items, so rebuilding
 * the list restores earlier choices. UpdateSetting walks every page held in ShoshikiList and
 * reports whether every presenter accepted the settings.
 */
using System.Collections.Generic;

using Obtato.Kaikei.Shotoku.Models.Fudosan;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Uchiwake;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using Microsoft.Practices.Composite.Modularity;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Ichiran;
using System.ComponentModel;
using System.Windows;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Interface;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku
{
    public abstract class FudosanPrintTarget : IKaikeiPrintTarget, IPrintTarget, IFudosanPrintTarget
    {
        /// <summary>
        /// Checked state per item name (Meisho); an entry is added the first time a name is seen
        /// and then updated by that item's PropertyChanged handler, so selections persist across
        /// calls to CreatePrintTaishoItemList.
        /// </summary>
        private Dictionary<string, bool> _fudosanItemCheckStatus = new Dictionary<string, bool>();
        private IUnityContainer _container;
        private List<IPrintPageInfo> _pageInfoList;
        /// <summary>
        /// Items per format key, read by UpdateSetting and exposed through ShoshikiList.
        /// </summary>
        protected readonly Dictionary<string, IEnumerable<PrintTaishoItem>> _shoshikiList;

        public FudosanPrintTarget(IUnityContainer container)
        {
            _container = container;

            _shoshikiList = new Dictionary<string, IEnumerable<PrintTaishoItem>>();

            _pageInfoList = new List<IPrintPageInfo>();

            // Loading the module registers IUchiwakePagePresenter and IIchiranPagePresenter, which
            // CreatePrintTaishoItemList resolves from the container.
            IModuleManager manager = container.Resolve<IModuleManager>();
            manager.LoadModule("FudosanShotokuModule");
        }

        /// <summary>
        /// Iterator: nothing is resolved until enumeration, and each enumeration resolves fresh
        /// presenters and builds two new items, the income breakdown first and the property list
        /// second.
        /// </summary>
        public IEnumerable<PrintTaishoItem> CreatePrintTaishoItemList(IUnityContainer container, string shoshiki)
        {
            // 内訳表

            var uchiwakePagePresenter = container.Resolve<IUchiwakePagePresenter>();
            uchiwakePagePresenter.申告区分 = this.申告区分;
            uchiwakePagePresenter.書式 = shoshiki;
            var printTaishoItemuchiwake = new KaikeiPrintTaishoItem("不動産所得の収入の内訳", false, uchiwakePagePresenter);
            // The first time a name is seen, the item's own IsSet becomes the stored default;
            // afterwards the stored value overrides it, e.g. an item unchecked earlier comes back
            // unchecked.
            if (!_fudosanItemCheckStatus.ContainsKey(printTaishoItemuchiwake.Meisho))
            {
                _fudosanItemCheckStatus.Add(printTaishoItemuchiwake.Meisho, printTaishoItemuchiwake.IsSet);
            }
            printTaishoItemuchiwake.IsSet = _fudosanItemCheckStatus[printTaishoItemuchiwake.Meisho];
            // Any property change on the item copies its IsSet into the dictionary; the lambda
            // captures this particular item, so each rebuilt item keeps its own subscription.
            printTaishoItemuchiwake.PropertyChanged += (s, e) =>
            {
                this._fudosanItemCheckStatus[printTaishoItemuchiwake.Meisho] = printTaishoItemuchiwake.IsSet;
            };
            // The page count is computed as the item is yielded, from a presenter that has already
            // been given the filing type and format.
            printTaishoItemuchiwake.DynamicPageCount = uchiwakePagePresenter.GetPageCount();
            yield return printTaishoItemuchiwake;

            // 一覧表

            var pagePresenter = container.Resolve<IIchiranPagePresenter>();
            pagePresenter.申告区分 = this.申告区分;
            pagePresenter.書式 = shoshiki;

            var printTaishoItemList = new KaikeiPrintTaishoItem("不動産一覧表", false, pagePresenter);
            if (!_fudosanItemCheckStatus.ContainsKey(printTaishoItemList.Meisho))
            {
                _fudosanItemCheckStatus.Add(printTaishoItemList.Meisho, printTaishoItemList.IsSet);
            }
            printTaishoItemList.IsSet = _fudosanItemCheckStatus[printTaishoItemList.Meisho];
            printTaishoItemList.PropertyChanged += (s, e) =>
            {
                this._fudosanItemCheckStatus[printTaishoItemList.Meisho] = printTaishoItemList.IsSet;
            };
            printTaishoItemList.DynamicPageCount = pagePresenter.GetPageCount();
            yield return printTaishoItemList;

        }

        public abstract string Description { get; }

        public abstract string ScreenName { get; }

        /// <summary>
        /// Filing type copied into both presenters each time the item list is built.
        /// </summary>
        protected abstract 申告区分 申告区分
        {
            get;
        }
        public List<bool> SetHikaeInsatsu(string shoshiki, bool hikae, List<bool> oldSelections)
        {
            return null;
        }
        public virtual void UpdateSelection(string shoshiki, IEnumerable<bool> selectedList)
        {
        }


        public bool IsFudosan
        {
            get { return true; }
        }

        public Dictionary<string, IEnumerable<PrintTaishoItem>> ShoshikiList
        {
            get { return this._shoshikiList; }
        }
        public bool UpdateSetting(Obtato.Kaikei.Shotoku.Models.Fudosan.FudosanPrintSetting fps)
        {
            bool result = true;
            foreach (var l in this.ShoshikiList.Values)
            {
                foreach (var p in l)
                {
                    if (p.Pages != null)
                    {
                        foreach (PrintPage pg in p.Pages)
                        {
                            // With ChohyoType.Undefined no presenter is called and the method
                            // returns true; &= also evaluates every presenter rather than stopping
                            // at the first false.
                            if (fps.ChohyoType != ChohyoType.Undefined)
                            {
                                // Pages whose DataContext is not an IPagePresenter are skipped and
                                // do not affect the result.
                                var presenter = pg.DataContext as IPagePresenter;
                                if (presenter != null)
                                {
                                    // result starts true and is combined with &=, so any presenter
                                    // reporting false makes the method return false.
                                    result &= presenter.UpdateParameter(fps);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        public bool Hikae { get; set; }
    }
}
