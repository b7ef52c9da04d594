using System.Collections.Generic;
using System.Threading;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using Obtato.Kaikei.Shotoku.UIModules.Print.View;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The income-tax print module (part 093), the part of it that loads without WPF: the print
    /// screen's presenter, as the module registers it, between the print view and the shell. The
    /// rest cannot load under Mono: every print item (PrintTaishoItem of part 043, and the
    /// module's KaikeiPrintTaishoItem, field and root items built on it) holds its pages as
    /// PrintPage, a WPF ContentControl, so the target container that merges the forms of a return
    /// by print style, the items chosen and their page counts cannot be built; the view, its
    /// setting controls and the pages, their XPS document and the PDF made from it are WPF; and
    /// the factory reads the office's business kinds through a service wrapper that blocks WPF's
    /// dispatcher.
    /// </summary>
    public class Part093_ShotokuPrintTests
    {
        private readonly EventAggregator events = new EventAggregator();
        private readonly PrintViewPresenter presenter;

        public Part093_ShotokuPrintTests()
        {
            // Screen-thread subscriptions run at once when there is no screen thread.
            SynchronizationContext.SetSynchronizationContext(null);
            presenter = new PrintViewPresenter(new UnityContainer(), events);
        }

        private List<WriteOperationLogEventArg> OperationLog()
        {
            var log = new List<WriteOperationLogEventArg>();
            events.GetEvent<WriteOperationLogEvent>().Subscribe(log.Add, true);
            return log;
        }

        [Fact]
        public void APrintOfTwoFormsLogsEachFormInItsStyle()
        {
            var log = OperationLog();
            // The view hands over the log IDs of the forms checked for printing: here the dependants'
            // and the loss offset statements in the portrait monochrome style.
            int dependants = OpeLogPrintId.MakeChohyoId(OpeLogPrintId.KPNT_FuyoShinzoku, OpeLogShoshikiId.A4_TATE_MONO);
            int offset = OpeLogPrintId.MakeChohyoId(OpeLogPrintId.KPNT_SonekiTsusan, OpeLogShoshikiId.A4_TATE_MONO);

            presenter.WriteOpeLogPrint(new[] { dependants, offset });

            Assert.Equal(new[] { 801100103, 801120103 }, log.ConvertAll(a => a.Id));
            Assert.All(log, a => Assert.Equal(OperationLogType.Print, a.Type));
        }

        [Fact]
        public void ThePrintScreenHoldsTheShellWhileItsPreviewIsRebuilt()
        {
            var views = new List<ChangeViewControl>();
            events.GetEvent<ChangeViewControlEvent>().Subscribe(views.Add, true);
            var zooms = new List<double>();
            events.GetEvent<SetZoomRateEvent>().Subscribe(zooms.Add, true);

            presenter.RestrictChangeView();
            presenter.AllowChangeView();
            // A zoom the user makes reaches the shell; one the preview makes itself does not.
            presenter.PreviceZoomSizeChanged(150, true);
            presenter.PreviceZoomSizeChanged(80, false);

            Assert.Equal(new List<ChangeViewControl> { ChangeViewControl.Restrict, ChangeViewControl.Allow }, views);
            Assert.Equal(new[] { 150.0 }, zooms);
        }

        [Fact]
        public void HelpOnThePrintScreenOpensItsTopicAndOnlyThere()
        {
            var log = OperationLog();
            var shown = new List<uint>();
            HelpManager.Instance.SetEventHandler((NotifyHelpByIdEventHandler)((sender, e) => shown.Add(e.Arg)));

            events.GetEvent<RequestHelpEvent>().Publish("KakuteiB");
            Assert.Empty(shown);

            events.GetEvent<RequestHelpEvent>().Publish("Print");
            Assert.Equal(new[] { (uint)HelpTopicID.PrintSetup }, shown);
            // The print topic has no operation log ID, so nothing is logged.
            Assert.Empty(log);
        }
    }
}
