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
    public class Part070_KyuyoNaviTests
    {
        private static readonly Assembly Navi = typeof(Obtato.Kyuyo.Navi.IKyuyoNavi).Assembly;

        private static T Table<T>(string type, string field) =>
            (T)Navi.GetType("Obtato.Kyuyo.Navi." + type, true).GetField(field, BindingFlags.Public | BindingFlags.Static).GetValue(null);

        [Theory]
        [InlineData("NoDataCtagory", "NoDataCategoryName")]
        [InlineData("DataCategory", "DataCategoryName")]
        [InlineData("ProTanCategory", "ProTanCategoryName")]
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
            var lists = Navi.GetType("Obtato.Kyuyo.Navi.HintContents", true)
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
            NaviMenuBaml.AssertItemsCarryTheirActions(Navi, "Obtato.Kyuyo.Navi.ActionString",
                new Dictionary<string, string> { { "Shaho_ShahoKaiteiTsuti", "SHAHOKAITEITSUTI_PRO" } },
                new string[0], new string[0]);
        }
    }
}
