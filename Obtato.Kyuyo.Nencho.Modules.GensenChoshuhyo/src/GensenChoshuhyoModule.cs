/*
 * Sets up the withholding slip report module. Initialize registers the presenter and view, adds
 * the view to the ShinkokushoReportRegion, and maps the print frame's base types to this report's
 * classes under the ReportName registration name. The business logic class depends on the year
 * from GetCurrentNenchoYear. The print forms are resolved into one list, in a fixed order, and
 * that list goes to the print target. Before the PCdesk types are registered, any settings file
 * missing at its current path is copied from the matching Payroll26 path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using log4net;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.BizService.Util;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.GensenChoshuhyoView;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

// PrintForm
using ObtatoPage_Gensen = Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_Gensen;
using ObtatoPage_KyuyoShiharai = Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_KyuyoShiharai;
using ObtatoPage_KyuyoShiharaiOnePerson = Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_KyuyoShiharaiOnePerson;
using A4_Gensen = Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_Gensen;
using A4_KyuyoShiharai = Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_KyuyoShiharai;
using A4_EmployeeDelivery = Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_EmployeeDelivery;
using A4_KyuyoShiharaiOnePerson = Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_KyuyoShiharaiOnePerson;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo
{
    /// <summary>
    /// 源泉徴収票モジュールの初期化インスタンス。
    /// </summary>
    public class GensenChoshuhyoModule : IModule
    {
        /// <summary>
        /// Registration name shared by every report-specific mapping below. Resolving a base type
        /// such as KyuyoPrinterBase with this name returns this module's class, not another
        /// report's.
        /// </summary>
        internal const string ReportName = "源泉徴収票#";

        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        /// <summary>
        /// Both dependencies are kept for Initialize. The container is also passed into several
        /// registered classes through InjectionConstructor.
        /// </summary>
        public GensenChoshuhyoModule(IUnityContainer container, IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        /// <summary>
        /// Order matters: the presenter and view are registered before the view is resolved, and
        /// the print forms are registered before they are resolved into the list.
        /// </summary>
        public void Initialize()
        {
            RegisterPresentersAndViews();

            // IGensenChoshuhyoView has a container-controlled lifetime, so the instance placed in
            // the region is the same one any later resolve returns.
            _regionManager.Regions["ShinkokushoReportRegion"].Add(_container.Resolve<IGensenChoshuhyoView>());

            // 2011年前と2011年以降でロジック違うための処理（変更はここだけ）
            if (this._container.Resolve<IKyuyoService>().GetCurrentNenchoYear() <= 2011)
            {
                // Years up to and including 2011 get the BEFORE2011 subclass. For example, 2011
                // maps here and 2012 maps to the base class. Either way the mapping is a
                // singleton, so the whole module shares one logic instance.
                this._container.RegisterType<GensenChoshuhyoBizLogic, GensenChoshuhyoBizLogic_BEFORE2011>(new ContainerControlledLifetimeManager());
            }
            else
            {
                this._container.RegisterType<GensenChoshuhyoBizLogic, GensenChoshuhyoBizLogic>(new ContainerControlledLifetimeManager());
            }
            this._container.RegisterType<IModelCollectionForPrint, Models.GensenChoshuhyoModelCollection>(GensenChoshuhyoModule.ReportName, new ContainerControlledLifetimeManager());
            // The grid collection is built with the report name and this container, so it can look
            // up the other named registrations itself.
            this._container.RegisterType<GridViewModelCollectionBase, EmployeeGridViewModelCollection>(GensenChoshuhyoModule.ReportName, new ContainerControlledLifetimeManager(), new InjectionConstructor(new object[] { GensenChoshuhyoModule.ReportName, _container }));

            // No lifetime manager is given, so Unity creates a new control each time it is
            // resolved. Each one is constructed with the print settings config path and the
            // container.
            this._container.RegisterType<KyuyoPrintFormControlBase, Controls.GensenChoshuhyoPrintFormControl>(
                GensenChoshuhyoModule.ReportName,
                new InjectionConstructor(new object[] { KyuyoPrintSettingHandler.ConfigPath, _container }));

            // An empty InjectionMember array registers the named mapping with Unity's default
            // constructor selection and a transient lifetime.
            this._container.RegisterType<SelectionViewPresenterBase, EmployeeSelectionViewPresenter>(GensenChoshuhyoModule.ReportName, new InjectionMember[0]);
            this._container.RegisterType<SelectionViewBase, EmployeeSelectionView>(GensenChoshuhyoModule.ReportName, new InjectionMember[0]);

            // 登録済みの中で一番最後に登録したものが使われる...
            this._container.RegisterType<KyuyoPrinterBase, EmployeeKyuyoPrinter>(GensenChoshuhyoModule.ReportName, new ContainerControlledLifetimeManager());

            // The help manager is resolved by report name so the print screen opens this report's
            // help topic.
            this._container.RegisterType<IKyuyoPrintHelpManager, GensenChoshuhyoPrintHelpManager>(GensenChoshuhyoModule.ReportName, new ContainerControlledLifetimeManager());

            // 新(pdf化)ファクトリ
            this._container.RegisterType<ObtatoPage_Gensen.KalbasPage_GensenPageForm, ObtatoPage_Gensen.KalbasPage_GensenPageForm>(new ContainerControlledLifetimeManager());

            // These are registered as singletons so the instance added to the print form list is
            // the same one any later resolve returns. Concrete forms with no registration, such as
            // the OnePerson and EmployeeDelivery forms, get a fresh instance from Unity when they
            // are resolved.
            this._container.RegisterType<ObtatoPage_KyuyoShiharai.KalbasPage_KyuyoShiharaiPageForm, ObtatoPage_KyuyoShiharai.KalbasPage_KyuyoShiharaiPageForm>(new ContainerControlledLifetimeManager());


            // 新(XPS化)ファクトリ
            this._container.RegisterType<A4_Gensen.A4GensenPageForm, A4_Gensen.A4GensenPageForm>(new ContainerControlledLifetimeManager());
            // The colour and monochrome A4 variants are separate singleton forms, and each one
            // gets its own entry in the list.
            this._container.RegisterType<A4_KyuyoShiharai.A4KyuyoShiharaiColorPageForm, A4_KyuyoShiharai.A4KyuyoShiharaiColorPageForm>(new ContainerControlledLifetimeManager());
            this._container.RegisterType<A4_KyuyoShiharai.A4KyuyoShiharaiMonochromePageForm, A4_KyuyoShiharai.A4KyuyoShiharaiMonochromePageForm>(new ContainerControlledLifetimeManager());

            // 各プリント様式に合わせて印刷するフォーム
            var printForms = _container.Resolve<List<IPrintForm>>();
            // The order of these Add calls is the order of the forms in the list passed to
            // KyuyoPrintTarget.
            printForms.Add(_container.Resolve<ObtatoPage_Gensen.KalbasPage_GensenPageForm>());
            printForms.Add(_container.Resolve<ObtatoPage_KyuyoShiharai.KalbasPage_KyuyoShiharaiPageForm>());
            printForms.Add(_container.Resolve<ObtatoPage_KyuyoShiharaiOnePerson.KalbasPage_KyuyoShiharaiOnePersonForm>());
            printForms.Add(_container.Resolve<A4_Gensen.A4GensenPageForm>());
            printForms.Add(_container.Resolve<A4_KyuyoShiharai.A4KyuyoShiharaiColorPageForm>());
            printForms.Add(_container.Resolve<A4_KyuyoShiharai.A4KyuyoShiharaiMonochromePageForm>());
            printForms.Add(_container.Resolve<A4_EmployeeDelivery.A4EmployeeDeliveryPageForm>());
            printForms.Add(_container.Resolve<A4_KyuyoShiharaiOnePerson.A4KyuyoShiharaiOnePersonPageForm>());

            // The PrintViewModel is resolved once here, and that instance is captured in the print
            // target's constructor arguments.
            var printViewModel = _container.Resolve<PrintViewModel>();
            // Because the target is a singleton, its first resolve gets exactly this list, view
            // model and report name. Forms added to the list later would still be seen, since the
            // same list object is passed.
            this._container.RegisterType<IKyuyoPrintTarget, KyuyoPrintTarget>(GensenChoshuhyoModule.ReportName, new ContainerControlledLifetimeManager(),
                new InjectionConstructor(new object[] { printForms, printViewModel, GensenChoshuhyoModule.ReportName }));



            //PrintConfigのインスタンス生成。
            this._container.RegisterType<PrintConfig, PrintConfig>(new ContainerControlledLifetimeManager());


            //程度可変なので最後に。
            TransferOldPrintFile();

            // PCdeskデータ作成処理
            this._container.RegisterType<PCdeskDialogPresenter, PCdeskDialogPresenter>(new ContainerControlledLifetimeManager());
            // PCdesk シェア機能
            this._container.RegisterType<PCdeskEmployeeGridViewModelCollection, PCdeskEmployeeGridViewModelCollection>(
                new ContainerControlledLifetimeManager(), new InjectionConstructor(new object[] { _container }));
            // One empty InjectionMember array is shared by the two PCdesk selection registrations,
            // so both use default construction and a transient lifetime.
            var selectionViewPresenter = new InjectionMember[] { };
            // PCdeskビューは2画面のため、IQuickOpenViewを使わない
            this._container.RegisterType<PCdeskEmployeeSelectionViewPresenter, PCdeskEmployeeSelectionViewPresenter>(selectionViewPresenter);
            // With no lifetime manager, each resolve gives a new view.
            this._container.RegisterType<PCdeskEmployeeSelectionView, PCdeskEmployeeSelectionView>(selectionViewPresenter);
        }

        /// <summary>
        /// Both are container-controlled, so the presenter and the view each exist once per
        /// container.
        /// </summary>
        protected void RegisterPresentersAndViews()
        {
            _container.RegisterType<GensenChoshuhyoPresenter, GensenChoshuhyoPresenter>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IGensenChoshuhyoView, GensenChoshuhyoView.GensenChoshuhyoView>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// 昨年の納版以前の印刷フォルダにファイルがあったらコピーする。
        /// </summary>
        void TransferOldPrintFile()
        {
            // Current-year paths of the settings files to carry forward. The first comes from
            // KyuyoPrintSettingHandler, and the rest are built from the settings folder name plus
            // a file name.
            string[] targetFileNames =
                {
                    // 前年以前の印刷ファイル
                    KyuyoPrintSettingHandler.ConfigPath,
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "NenchoMeisaiIchiranPrintConfig.xml"),
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "NenchoMeisaiKojinPrintConfig.xml"),
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "GensenChoshuboPrintConfig.xml"),
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "PrintFrameConfig.xml"),
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "PayrollPrintConfig.xml"),
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "PayrollPrintFrameConfig.xml"),
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "MyNumberPrintConfig.xml"),
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "MoneyKindSelect.xml"),
                    // ver 21
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "HoteiChoshoGokeihyoPrintConfig.xml"),
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "HoteiChoshoGokeihyoTsukiBetsuPrintConfig.xml"),
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "HoteiChoshoGokeihyoJugyoinBetsuPrintConfig.xml"),
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "KyuyoShiharaiHoukokushoSokatsuhyoPrintConfig.xml"),
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "KafusokuZeigakuIchiranhyoPrintConfig.xml"),
                    ConfigCommon.CreateConfigPath(NenchoAppSettings.SettingFolderName + "KinsyuhyoPrintConfig.xml")

                };
            // Marker text that, with a number appended, tells the current path and the older path
            // apart.
            string prev = "Payroll";

            foreach (var fileName in targetFileNames)
            {
                try
                {
                    // An existing file is never replaced, so settings already saved for the
                    // current paths survive.
                    if (File.Exists(fileName)) continue;
                    // With thenYear at 26, now is "Payroll27" and before is "Payroll26". A path
                    // containing "Payroll27" is turned into its "Payroll26" twin. A path without
                    // "Payroll27" stays unchanged, and it then fails the existence check below.
                    var thenYear = 26;
                    string now = prev + (thenYear + 1).ToString();
                    string before = prev + thenYear.ToString();
                    string oldFileFullname = fileName.Replace(now, before);
                    if (File.Exists(oldFileFullname))
                    {
                        var thenFolder = Path.GetDirectoryName(fileName);
                        // The target folder may not exist yet, and File.Copy needs it to exist.
                        if (!Directory.Exists(thenFolder)) Directory.CreateDirectory(thenFolder);
                        
                        // Copy runs without overwrite, matching the check above that skipped
                        // existing targets.
                        File.Copy(oldFileFullname, fileName);
                    }
                }
                catch (Exception e)
                {
                    // The error is logged and the loop moves on. A failure on one file neither
                    // stops the others nor aborts Initialize.
                    Obtato.Kyuyo.Common.Logger.Instance.Fatal("過去印刷ファイルコピーエラー", e);
                }
            }
        }
     }

}
