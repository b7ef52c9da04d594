using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Obtato.CommonApp.Navi;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The menu's category tabs and hint lists are built from static tables (CategoryDefine,
    /// HintContents). The control saves CategoryName[categoryNo] of the clicked tab and reopens
    /// the tab whose name it reads back, so each tab array must number its items 0..n-1 in the
    /// order of its name array. Every hint list must hold built items with an action.
    /// </summary>
    public class Part098_KaikeiNaviTests
    {
        private static readonly Assembly Navi = typeof(Obtato.Kaikei.Navi.IKaikeiNavi).Assembly;

        private static T Table<T>(string type, string field) =>
            (T)Navi.GetType("Obtato.Kaikei.Navi." + type, true).GetField(field, BindingFlags.Public | BindingFlags.Static).GetValue(null);

        [Theory]
        [InlineData("NoDataCategory", "NoDataCategoryName")]
        [InlineData("BlueCategory", "BlueCategoryName")]
        [InlineData("StdCategory", "StdCategoryName")]
        [InlineData("ProOverCategory", "ProOverCategoryName")]
        [InlineData("ProOverOnlineCategory", "ProOverOnlineCategoryName")]
        [InlineData("BunsanCategory", "BunsanCategoryName")]
        public void CategoryTabsAreNumberedInTheOrderOfTheirSavedNames(string menu, string names)
        {
            var items = Table<CategoryMenuItem[]>("CategoryDefine", menu);
            var keys = Table<string[]>("CategoryDefine", names);

            Assert.Equal(keys.Length, items.Length);
            Assert.Equal(Enumerable.Range(0, items.Length), items.Select(i => i.categoryNo));
            Assert.Equal(keys.Length, keys.Distinct().Count());
        }

        [Fact]
        public void EveryHintListHoldsBuiltHintsWithAnAction()
        {
            var lists = Navi.GetType("Obtato.Kaikei.Navi.HintContents", true)
                .GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(HintItem[]))
                .ToList();
            Assert.NotEmpty(lists);

            foreach (var list in lists)
            {
                foreach (var hint in (HintItem[])list.GetValue(null))
                {
                    Assert.True(hint != null, list.Name + " holds an item that was not built yet");
                    Assert.False(string.IsNullOrEmpty(hint.hintName) || string.IsNullOrEmpty(hint.strActionMessage), list.Name);
                }
            }
        }

        [Fact]
        public void EveryMenuItemCarriesTheActionStringItsNameNamesAndALabel()
        {
            // Names spelled otherwise than their constant; the consumption-tax return items bind
            // their action to the taxation kind the host sets.
            var named = new Dictionary<string, string>
            {
                { "Bunseki_YosanJissekiGetuji", "YOSANJISSEKIGETSUJI" }, { "Donyu_KmokuZandaka", "KAMOKUZANDAKA" },
                { "Jigyosho_DataTpl", "DATATEMPLATE" }, { "Online_OnkineHannei", "COMMITONLINE" },
                { "KessanHojin_FurikaeDempyo", "FURIKADEMPYO" }, { "KessanKojin_FurikaeDempyo", "FURIKADEMPYO" },
                { "KessanHojin_KessanhoSakusei", "KESSANNSHOSAKUSEI" }, { "KessanHojin_BatchPrint", "UCHIWAKEPRINT" },
                { "KessanHojin_Gaikyosho", "HOJINGAIKYOSHO" }, { "KessanHojin_FY5CashFlowKeisansho", "CASHFLOWHIKAKU" },
                { "KessanHojin_KessanshoKomokuSettei", "KESSANSHOKAMOKULIST" }, { "KessanHojin_CashFlowSettei", "CASHOFLOWSETTEI" },
                { "Shikin_CashFlowSettei", "CASHOFLOWSETTEI" }, { "Shikin_ShikinguriSimulator", "SHIKINGURISIMU" },
                { "Shikin_ShikinguriSettei", "SHIKINGURILSETTEI" }, { "Shukei_KamokuShohizeiSyukeihyo", "KAMOKUSHOHIZEISHUKEIHYO" },
                { "Torihiki_SiwakeBinder", "SHIWAKEBINDER" }, { "Torihiki_ObtatoImoport", "YAYOIIMPORT" },
                { "Torihiki_ObtatoSmartRelation", "YAYOISMARTRELATION" },
            };
            NaviMenuBaml.AssertItemsCarryTheirActions(Navi, "Obtato.Kaikei.Navi.ActionString", named,
                new[] { "KessanHojin_ShohizeiShinkoku", "KessanKojin_ShohizeiShnkoku" }, new string[0]);
        }
    }
}
