using System;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.MainUnit.BizService;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Controls.ProgressDialog;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.BizService
{
    /// <summary>
    /// マイナンバー一覧印刷の入口: the payroll program's facade (NenchoFacade.OpenMynumberIchiranPrint)
    /// calls this with its print service and the employees chosen, and the print screen of the
    /// list opens over the payroll main window.
    /// </summary>
    public static class MynumberIchiranPrintFacade
    {
        /// <summary>
        /// 帳票名; the name the list's models are registered under.
        /// </summary>
        public const string ReportName = "マイナンバー一覧";

        /// <summary>
        /// Opens the print screen of the my-number list and returns when it is closed.
        /// </summary>
        /// <param name="service">給与印刷サービス</param>
        /// <param name="mainWindowHandle">メインウィンドウハンドル</param>
        /// <param name="empIds">印刷対象の社員ID一覧</param>
        /// <param name="allEmployeeNum">社員全員の人数</param>
        public static void CallMynumberIchiranPrintFunction(IKyuyoWPFPrintService service, long mainWindowHandle, int[] empIds, int allEmployeeNum)
        {
            Logger.Instance.Info("before:マイナンバー一覧印刷画面ダイアログ表示");

            // The print controls take their owner windows from the WPF application; the native
            // payroll program has none of its own.
            if (Application.Current == null)
            {
                new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            }

            var progress = new ProgressDialog();
            progress.Show();
            try
            {
                IUnityContainer container = CreateContainer(service, empIds);

                var viewModel = container.Resolve<PrintViewModel>();
                viewModel.Initialize(ReportName);
                var presenter = container.Resolve<PrintViewPresenter>();
                presenter.InitializePrintControls();

                var view = new PrintView(presenter);
                view.PreviousView = progress;
                new WindowInteropHelper(view).Owner = new IntPtr(mainWindowHandle);
                view.ShowDialog();
            }
            finally
            {
                progress.Dispose();
            }
        }

        /// <summary>
        /// The container of one print screen: the payroll program's service, the list of the
        /// chosen employees with its header and range settings, and one view model and presenter.
        /// </summary>
        internal static IUnityContainer CreateContainer(IKyuyoWPFPrintService service, int[] empIds)
        {
            IUnityContainer container = new UnityContainer();
            container.RegisterInstance<IKyuyoWPFPrintService>(service);
            container.RegisterInstance<IEventAggregator>(new EventAggregator());

            var collection = new MynumberIchiranModelCollection(container)
            {
                EmployeeIds = (empIds ?? new int[0]).Select(id => (long)id).ToList(),
            };
            container.RegisterInstance<MynumberIchiranModelCollection>(collection);
            container.RegisterInstance<IModelCollectionForPrint>(ReportName, collection);
            container.RegisterInstance<HeaderFooterModel>(ReportName, new MynumberIchiranHeaderFooterModel(container));
            container.RegisterInstance<PrintingRangeModel>(ReportName, new PrintingRangeModel());
            container.RegisterType<PrintViewModel>(new ContainerControlledLifetimeManager());
            container.RegisterType<PrintViewPresenter>(new ContainerControlledLifetimeManager());
            return container;
        }
    }
}
