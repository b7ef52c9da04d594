using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoMainFrameView;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView.Models;
using Xunit;
using Condition = Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData;

namespace Obtato.Tests
{
    /// <summary>
    /// The year-end main frame (part 036): its presenter answers the navigation events of the other
    /// screens (NenchoCommands publishes them) on the main screen's view model, and its guide shows
    /// the system sticky notes that stand on employees.
    /// </summary>
    public class Part036_NenchoMainFrameTests
    {
        // The main screen's columns, as the presenter drives them; animations end at once.
        private sealed class MainFrameView : INenchoMainFrameView
        {
            public readonly List<bool> EmployeeColumnShown = new List<bool>();

            public void ShowHideEmployeeSelectorColumn(bool isSHow) { EmployeeColumnShown.Add(isSHow); }
            public void DoAnimationNenchoNaviGrid(bool isVisible, Action animationCompletedAction) { animationCompletedAction(); }
            public void DoAnimationEmployeeSelectorGrid(bool isVisible, Action animationCompletedAction) { animationCompletedAction(); }
        }

        private sealed class LoadedCommonMaster : CommonMasterModel
        {
            public LoadedCommonMaster()
            {
                _commonMasterContainerData = new CommonMasterContainerData
                {
                    処理中年調年度 = 2024,
                    CompanyInfo = new CommonMasterContainerData.CompanyInfoData { 社名 = "見本商事株式会社" },
                    給与規定 = new CommonMasterContainerData.SalaryPaymentRule { 日付の表示形式 = CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.西暦 },
                };
            }
        }

        // The sticky notes as LabelFilterModelCollection holds them after loading them from the payroll
        // program: system notes by code, and a note of the user's.
        private sealed class LoadedLabels : LabelFilterModelCollection
        {
            public readonly List<LabelFilterModel> Labels = new List<LabelFilterModel>();

            public LoadedLabels()
                : base(new LoadedCommonMaster(), new NullKyuyoService(), new EventAggregator(), new UnityContainer())
            {
            }

            public void Add(Condition.ConditionKind kind, string code)
            {
                Labels.Add(new LabelFilterModel(new Condition { Kind = kind, SystemCode = code, Name = code, FilteringItems = new List<Condition.FilteringConditionAttachedItemData>() }, this, null));
            }

            public override LabelFilterModel[] GetSystemLabelArray()
            {
                return Labels.Where(l => l.Kind == Condition.ConditionKind.SystemLabel).ToArray();
            }
        }

        [Fact]
        public void TheMainScreenFollowsTheNavigationEvents()
        {
            var container = new UnityContainer();
            var events = new EventAggregator();
            container.RegisterInstance<IEventAggregator>(events);
            var iterator = new EmployeeIterator(container);
            container.RegisterInstance(iterator);
            var presenter = new NenchoMainFramePresenter(container, null, events);
            var view = new MainFrameView();
            ((IKyuyoPresenterBase)presenter).BindView(view);
            var model = presenter.NenchoMainFrameViewModel;

            // The company's details reach the status bar once the common master is read.
            events.GetEvent<CommonMasterModelInitializedEvent>().Publish(new LoadedCommonMaster());
            Assert.Equal("見本商事株式会社", model.StatusBarItemLeft);
            Assert.Equal("年末調整の処理年度：2024年分", model.StatusBarItemCenter);

            // The guide's explanation page covers the input screen: no form counts as shown.
            events.GetEvent<ShowNaviDetailPageEvent>().Publish(typeof(object));
            Assert.True(model.IsNaviDetailVisible);
            Assert.True(ViewUtil.IsNaviDetailVisible);

            // While it is up, the expand button does nothing.
            events.GetEvent<ExpandRestoreShinkokushoViewEvent>().Publish(0);
            Assert.True(model.IsExpandButtonVisible);
            Assert.True(model.IsNaviVisible);

            // A form opened for an employee replaces the page, with the employee's name.
            var portal = new PortalEmployeeContainerData { EmployeeID = 1 };
            portal.EmployeeBasicInfo.氏 = "見本";
            portal.EmployeeBasicInfo.名 = "太郎";
            iterator.CurrentEmployeeModel = new EmployeeModel(container, portal, null, null, new LoadedCommonMaster());
            events.GetEvent<ChangeViewEvent<string>>().Publish(new ChangeViewEventArg<string> { ViewName = ViewNames.FuyokojoView, PresenterArg = ViewNames.FuyokojoViewNameString });
            Assert.False(model.IsNaviDetailVisible);
            Assert.False(ViewUtil.IsNaviDetailVisible);
            Assert.Equal(ViewNames.FuyokojoViewNameString, model.ViewName);
            Assert.Equal("見本 太郎", model.EmployeeFullName);
            Assert.Equal(new[] { true }, view.EmployeeColumnShown);

            // Expanding hides the guide and the expand button; the same key brings both back.
            events.GetEvent<ExpandRestoreShinkokushoViewEvent>().Publish(0);
            Assert.False(model.IsNaviVisible);
            Assert.False(model.IsExpandButtonVisible);
            events.GetEvent<ExpandRestoreShinkokushoViewEvent>().Publish(0);
            Assert.True(model.IsNaviVisible);
            Assert.True(model.IsExpandButtonVisible);

            // The picker's close button hides it; with no current employee the name is cleared.
            events.GetEvent<EmployeeSelectorVisibilityEvent>().Publish(false);
            Assert.False(model.IsEmployeeSelectorVisible);
            iterator.CurrentEmployeeModel = null;
            events.GetEvent<DataModifiedEvent>().Publish(new DataModifiedEventArgs("EmployeeGrid", DataKind.Employee));
            Assert.Equal(string.Empty, model.EmployeeFullName);
        }

        [Fact]
        public void TheGuideShowsTheSystemNotesThatStandOnEmployees()
        {
            var labels = new LoadedLabels();
            labels.Add(Condition.ConditionKind.SystemLabel, "SL101");
            labels.Add(Condition.ConditionKind.SystemLabel, "SL115");
            labels.Add(Condition.ConditionKind.SystemLabel, "SL115");
            labels.Add(Condition.ConditionKind.UserLabel, "SL102");
            var guide = new FusenGuideViewModel();

            guide.RegenerateDisplayableFusens(labels);
            Assert.True(guide.IsSL101Displayable);
            Assert.True(guide.IsSL115Displayable);
            Assert.False(guide.IsSL102Displayable);   // a user's note of that name is no system note

            // Notes taken off are no longer shown after the next count.
            labels.Labels.RemoveAt(0);
            guide.RegenerateDisplayableFusens(labels);
            Assert.False(guide.IsSL101Displayable);
            Assert.True(guide.IsSL115Displayable);
        }
    }
}
