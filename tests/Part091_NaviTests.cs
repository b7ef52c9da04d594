using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.UIModules.Navigation;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.ContentBoard;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Launcher;
using Xunit;

namespace Obtato.Tests
{
    // The income-tax navigation board (part 091) over the shell's load model (part 068), which holds
    // the load section ShellLoadModel.Update finds for the return. The container holds what
    // NaviModule.RegisterViewsAndServices registers apart from the views (its message dictionary is
    // loaded through WPF's Application). The board's transition model switches its first content
    // in its constructor through the region's views, which are WPF LazyViews that Mono cannot load;
    // so the transition model is built up to that switch: its numbering table, remapped to the
    // load section as every content switch does, and no content shown.
    public class Part091_NaviTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private static IUnityContainer Board(BOOT_MODULE load)
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IRegionManager>(new RegionManager());
            container.RegisterInstance<IShellLoadModel>(new ShellLoadModel { ロード区分 = load });
            var board = (NaviTransitionModel)FormatterServices.GetUninitializedObject(typeof(NaviTransitionModel));
            typeof(NaviTransitionModel).GetField("_container", Private).SetValue(board, container);
            typeof(NaviTransitionModel).GetMethod("InitializeKouban", Private).Invoke(board, null);
            container.RegisterInstance(board);
            var module = new NaviModule(container, container.Resolve<IRegionManager>());
            typeof(NaviModule).GetMethod("Set操作ナビ", Private).Invoke(module, null);
            return container;
        }

        // The step numbers of the contents, as the launcher shows them: before-closing check,
        // blue real estate, white real estate, blue general, white general, blue farming, return.
        private static int[] Numbers(IUnityContainer container)
        {
            var board = container.Resolve<NaviTransitionModel>();
            typeof(NaviTransitionModel).GetMethod("RemapKouban", Private).Invoke(board, null);
            return new[] { board.BeforeKessanKouban, board.BFudosanKouban, board.WFudosanKouban, board.BIppanKouban, board.WIppanKouban, board.BNogyoKouban, board.KakuteiBKouban };
        }

        [Fact]
        public void LauncherListsTheFormsOfTheLoadedReturnInTheirOrder()
        {
            // A blue return with general business and real estate, of the year this version files.
            var container = Board(BOOT_MODULE.青色法人会社不動産一般該当年度);
            var forms = container.Resolve<NaviLauncherModel>();
            Assert.True(forms.IsBlueFudosan && forms.IsBlueIppan && forms.IsVisibleKakuteiB && forms.IsVisibleIppanAndIsVisibleKakuteiB);
            Assert.False(forms.IsWhiteFudosan || forms.IsWhiteIppan || forms.IsBlueNogyo);
            Assert.Equal(new[] { 1, 2, 0, 3, 0, 0, 4 }, Numbers(container));

            // The shell loads a white return with both statements: the launcher lists those.
            var changed = new List<string>();
            ((INotifyPropertyChanged)forms).PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            container.Resolve<IShellLoadModel>().ロード区分 = BOOT_MODULE.白色申告不動産一般該当年度;
            Assert.True(forms.IsWhiteFudosan && forms.IsWhiteIppan && forms.IsVisibleFudosan && forms.IsVisibleIppan);
            Assert.False(forms.IsBlueFudosan || forms.IsBlueIppan);
            Assert.Contains("IsVisibleKakuteiB", changed);
            Assert.Equal(new[] { 1, 0, 2, 0, 3, 0, 4 }, Numbers(container));

            // A farming return lists farming under the general entry; the return is not offered for
            // data of another year.
            container.Resolve<IShellLoadModel>().ロード区分 = BOOT_MODULE.青色申告農業;
            Assert.True(forms.IsBlueNogyo && forms.IsVisibleIppan);
            Assert.False(forms.IsVisibleKakuteiB || forms.IsVisibleFudosan);
            Assert.Equal(new[] { 1, 0, 0, 0, 0, 2, 3 }, Numbers(container));
        }

        [Fact]
        public void LoadSectionTheNumberingDoesNotKnowKeepsTheNumbersItHad()
        {
            // A blue and a white statement loaded together is no set the board numbers.
            var container = Board(BOOT_MODULE.B_IPPAN | BOOT_MODULE.W_FUDOSAN | BOOT_MODULE.TOP);
            Assert.Equal(new int[7], Numbers(container));

            container.Resolve<IShellLoadModel>().ロード区分 = BOOT_MODULE.青色申告不動産農業;
            Assert.Equal(new[] { 1, 2, 0, 0, 0, 3, 4 }, Numbers(container));
            // No statement at all: the numbers of the last known set stay.
            container.Resolve<IShellLoadModel>().ロード区分 = BOOT_MODULE.TOP;
            Assert.Equal(new[] { 1, 2, 0, 0, 0, 3, 4 }, Numbers(container));
        }

        [Fact]
        public void ReloadClearsTheDiagnosisAndAnswersAgainTheIncomesTheStatementsHold()
        {
            // The reload arrives on the UI thread; with no synchronization context, on the publisher's.
            SynchronizationContext.SetSynchronizationContext(null);
            var container = Board(BOOT_MODULE.白色申告不動産一般該当年度);
            var view = container.Resolve<NaviViewPresenter>();
            var step1 = container.Resolve<ShindanStep1ContentPresenter>();
            var answers = step1.StepData.申告診断.回答リスト;
            Assert.True(answers["事業（営業等）所得"].回答状態 == true && answers["不動産所得"].回答状態 == true);
            Assert.False(answers["事業（農業）所得"].回答状態 == true);

            var navi = container.Resolve<操作ナビ>();
            answers["給与所得"].回答状態 = true;
            answers["不動産所得"].回答状態 = false;
            navi._B表ナビ.ステップ2.申告診断.回答リスト["医療費控除"].回答状態 = true;
            navi._B表ナビ.ステップ1.入力チェックリスト.チェックリスト["給与所得"].入力状態 = true;
            string content = null;
            container.Resolve<IEventAggregator>().GetEvent<ChangeNaviContentEvent>().Subscribe(p => content = p, true);

            container.Resolve<IEventAggregator>().GetEvent<DataReloadedEvent>().Publish(string.Empty);

            Assert.Equal("NaviLauncher", content);
            Assert.False(answers["給与所得"].回答状態 == true);
            Assert.False(navi._B表ナビ.ステップ2.申告診断.回答リスト["医療費控除"].回答状態 == true);
            Assert.False(navi._B表ナビ.ステップ1.入力チェックリスト.チェックリスト["給与所得"].入力状態);
            Assert.True(answers["事業（営業等）所得"].回答状態 == true && answers["不動産所得"].回答状態 == true);
        }
    }
}
