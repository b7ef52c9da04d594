using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoView.Models;
using Xunit;
using Status = Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus;

namespace Obtato.Tests
{
    /// <summary>
    /// The declaration frame (part 078): the toolbar's status buttons set the status of the form
    /// shown, and the frame zooms the form on the zoom commands.
    /// </summary>
    public class Part078_ShinkokushoFrameTests
    {
        private sealed class LoadedCommonMaster : CommonMasterModel
        {
            public LoadedCommonMaster()
            {
                _commonMasterContainerData = new CommonMasterContainerData { 処理中年調年度 = 2024 };
            }
        }

        [Fact]
        public void TheStatusChosenOnTheToolbarIsTheStatusOfTheFormShown()
        {
            var container = new UnityContainer();
            var events = new EventAggregator();
            var master = new LoadedCommonMaster();
            container.RegisterInstance<IEventAggregator>(events);
            container.RegisterInstance<CommonMasterModel>(master);
            container.RegisterInstance(new LabelFilterModelCollection(master, new NullKyuyoService(), events, container));
            var published = new List<Status>();
            events.GetEvent<ShinkokushoStatusChangedEvent>().Subscribe(arg => published.Add(arg.Status));

            var toolbar = new ShinkokushoToolBarPresenter(container, null, events).ShinkokushoToolBarModel;
            var employee = new EmployeeModel(container, new PortalEmployeeContainerData { EmployeeID = 1 }, null, null, master);
            toolbar.EmployeeModel = employee;
            toolbar.ViewName = ViewNames.KihaishoKojoView;
            Assert.True(toolbar.IsSelectedKihaishoKojoTab);
            Assert.True(toolbar.IsNotDoneRadioButtonChecked);

            toolbar.IsDoingRadioButtonChecked = true;
            Assert.Equal(Status.途中, employee.HaigushaKojoStatus);
            Assert.True(toolbar.IsDoingRadioButtonChecked);
            Assert.False(toolbar.IsNotDoneRadioButtonChecked);
            Assert.Equal(Status.未処理, employee.FuyoKojoStatus);

            // On the dependants' form the same buttons set that form's status.
            toolbar.ViewName = ViewNames.FuyokojoView;
            toolbar.IsNotRequiredRadioButtonChecked = true;
            Assert.Equal(Status.不要, employee.FuyoKojoStatus);
            Assert.Equal(Status.途中, employee.HaigushaKojoStatus);

            // A screen without a status changes no form; it only reads as not done.
            toolbar.ViewName = ViewNames.GensenChosyuhyoView;
            toolbar.IsDoneRadioButtonChecked = true;
            Assert.Equal(Status.不要, employee.FuyoKojoStatus);
            Assert.Equal(Status.途中, employee.HaigushaKojoStatus);
            Assert.True(toolbar.IsNotDoneRadioButtonChecked);
            Assert.Equal(new List<Status> { Status.途中, Status.不要, Status.提出済 }, published);
        }

        [Fact]
        public void TheFormIsZoomedInStepsWithinItsLimitsAndFittedToTheFrame()
        {
            // The frame's presenter measures the frame (500 x 400) and the form at its present zoom.
            var zoom = new ShinkokushoModel();
            Func<double, double, double> fit = (width, height) =>
                ShinkokushoModel.CalcFitScale(zoom.Scale, 500, 400, width * zoom.Scale, height * zoom.Scale);

            zoom.ChangeScale(ScaleKind.ScaleUp, fit(1000, 1000));
            Assert.Equal(1.1, zoom.Scale, 6);
            for (int i = 0; i < 12; i++)
            {
                zoom.ChangeScale(ScaleKind.ScaleUp, fit(1000, 1000));
            }
            Assert.Equal(ShinkokushoModel.MaxScale, zoom.Scale, 6);

            // 1000 x 1000 fits 500 x 400 at 0.4, below the smallest zoom.
            zoom.ChangeScale(ScaleKind.Fit, fit(1000, 1000));
            Assert.Equal(ShinkokushoModel.MinScale, zoom.Scale, 6);

            // A form of 450 x 300 fits at 500 / 450 (the smaller of 500 / 450 and 400 / 300).
            zoom.ChangeScale(ScaleKind.Fit, fit(450, 300));
            Assert.Equal(500.0 / 450, zoom.Scale, 6);

            // Before anything is measured the zoom stays.
            zoom.ChangeScale(ScaleKind.Fit, ShinkokushoModel.CalcFitScale(zoom.Scale, 500, 400, 0, 0));
            Assert.Equal(500.0 / 450, zoom.Scale, 6);

            // A view that finished loading shows the form at its designed size again; the larger
            // of fit and designed size keeps a small form at its designed size.
            zoom.ChangeScale(ScaleKind.RestoredDesigned, fit(1000, 1000));
            Assert.Equal(1.0, zoom.Scale, 6);
            zoom.ChangeScale(ScaleKind.RestoredMaxOfFitOrDesigned, fit(1000, 1000));
            Assert.Equal(1.0, zoom.Scale, 6);
            zoom.ChangeScale(ScaleKind.RestoredMaxOfFitOrDesigned, fit(250, 200));
            Assert.Equal(2.0, zoom.Scale, 6);
        }
    }
}
