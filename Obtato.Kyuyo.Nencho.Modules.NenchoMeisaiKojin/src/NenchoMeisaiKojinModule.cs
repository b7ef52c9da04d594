/*
 * Wires the individual year-end adjustment detail report into the print frame. It registers this
 * report's presenter, view, print model, grid, control, help, header, selection, printer, form,
 * target and setting types in the Unity container, most of them named by ReportName. It then
 * resolves the view and places it in the shared report region. Registration must finish before the
 * view is resolved, because resolving pulls in those registrations. Types registered with
 * ContainerControlledLifetimeManager yield one shared instance per container, and the others are
 * created anew on each resolve.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.NenchoMeisaiKojinView;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.PrintForm.Model;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.PrintForm;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using System.Windows;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin
{
  public class NenchoMeisaiKojinModule : IModule
  {
    /// <summary>
    /// Name under which this module's registrations are keyed, so that several report modules can
    /// register against the same base types without overwriting each other.
    /// </summary>
    internal const string ReportName = "年調明細個人別#";

    private readonly IUnityContainer _container;
    private readonly IRegionManager _regionManager;

    public NenchoMeisaiKojinModule(
      IUnityContainer container,
      IRegionManager regionManager
      )
    {
      _container = container;
      _regionManager = regionManager;
    }

    public void Initialize()
    {
      RegisterPresentersAndViews();
      // Runs after registration so that the resolved view, a container-held singleton, can be
      // built from the types just registered.
      _regionManager.Regions["ShinkokushoReportRegion"].Add(
        _container.Resolve<INenchoMeisaiKojinView>());
    }

    private void RegisterPresentersAndViews()
    {
      _container.RegisterType<NenchoMeisaiKojinPresenter>(new ContainerControlledLifetimeManager());
      _container.RegisterType<INenchoMeisaiKojinView, NenchoMeisaiKojinView.NenchoMeisaiKojinView>(new ContainerControlledLifetimeManager());

      _container.RegisterType<IModelCollectionForPrint, PrintForm.Model.NenchoMeisaiKojinPrintModelCollection>(ReportName, new ContainerControlledLifetimeManager());
      _container.RegisterType<GridViewModelCollectionBase, EmployeeGridViewModelCollection>(ReportName, new ContainerControlledLifetimeManager(), 
        new InjectionConstructor(ReportName, _container));

      // No lifetime manager is given, so each resolve creates a new control from the container and
      // the config path.
      _container.RegisterType<KyuyoPrintFormControlBase, NenchoMeisaiKojinPrintControl>(ReportName,
        new InjectionConstructor(_container, KyuyoPrintSettingHandler.ConfigPath));

      _container.RegisterType<IKyuyoPrintHelpManager, NenchoMeisaiKojinPrintHelpManager>(ReportName, 
        new ContainerControlledLifetimeManager());
      _container.Resolve<PrintViewPresenter>();

      // The header model is registered as a ready-made instance, so every resolve under ReportName
      // returns this object with the settings and company-name rows visible.
      var defaultModel = new NenchoMeisaiKojinHeaderViewModel(_container)
      {
        IsSettingVisibility = Visibility.Visible,
        IsCompanyNameVisiblity = Visibility.Visible
      };
      _container.RegisterInstance<HeaderFooterModel>(ReportName, defaultModel);

      //社員一覧の設定
      _container.RegisterType<SelectionViewPresenterBase, EmployeeSelectionViewPresenter>(ReportName);
      _container.RegisterType<SelectionViewBase, EmployeeSelectionView>(ReportName);

      //プリンターの取得設定
      _container.RegisterType<KyuyoPrinterBase, MultiMappingKyuyoPrinter>(ReportName, new ContainerControlledLifetimeManager(),
        new InjectionConstructor(2));
      
      //印刷フォームの登録設定
      _container.RegisterType<NenchoMeisaiKojinPrintForm, NenchoMeisaiKojinPrintForm>(
        new ContainerControlledLifetimeManager(), new InjectionConstructor(_container));

      //印刷フォームの登録
      var printFormCollection = _container.Resolve<List<IPrintForm>>();
      // The same list instance is passed to the print target below, so that target sees this form.
      printFormCollection.Add(_container.Resolve<NenchoMeisaiKojinPrintForm>());

      var viewModel = _container.Resolve<PrintViewModel>();
      //印刷対象の登録
      _container.RegisterType<IKyuyoPrintTarget, KyuyoPrintTarget>(ReportName,
        new ContainerControlledLifetimeManager(), new InjectionConstructor(printFormCollection, viewModel, ReportName));


      //印刷設定　設定状態を保持
      var model = CreatePrintSettingModel();
      _container.RegisterInstance<PrintSettingModel>(ReportName, model);

    }

    /// <summary>
    /// 帳票が使うコントロールを表示順で積み上げる
    /// </summary>
    private PrintSettingModel CreatePrintSettingModel()
    {
      var printSettingModel = new PrintSettingModel();
      var controlTypes = new List<Type>();

      controlTypes.Add(typeof(KyuyoPrintPrinterControl));  //プリンタ選択UI
      controlTypes.Add(typeof(KyuyoPrintOffsetControl));
      controlTypes.Add(typeof(KyuyoPrintRangeControl));    //範囲指定UI
      controlTypes.Add(typeof(KyuyoPrintHeaderFooterControl));  //ヘッダーフッターUI
      // The last entry is the base type, which the container maps to NenchoMeisaiKojinPrintControl
      // under ReportName, so the report-specific form control comes after the generic printer,
      // offset, range and header/footer controls.
      controlTypes.Add(typeof(KyuyoPrintFormControlBase));

      printSettingModel.SetOrderList(controlTypes);
      return printSettingModel;
    }
  }
}
