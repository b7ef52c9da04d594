/*
 * Registers, under the single key ReportName, everything the shared print frame needs to build the
 * employee-breakdown print screen: the form control, the range, header/footer and paper settings
 * models, the print model collection, the preview grid collection, the print target, the printer,
 * the empty-data selection view and presenter, and the help manager. Registrations made with
 * ContainerControlledLifetimeManager give one shared instance per key. RegisterInstance entries
 * hand out the very objects created here. The view later passes the same key to the print command,
 * so the key must match on both sides.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Controls;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.PrintForm;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu
{
    /// <summary>
    /// 法定調書合計表内訳_従業員別モジュール
    /// </summary>
    public class HouteiJyugyoinbetsuModule : IModule
    {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;
        /// <summary>
        /// Every named registration in Initialize and the print command key in the view use this
        /// string, so changing it changes the lookup key for all of them together.
        /// </summary>
        internal const string ReportName = "法定調書合計表内訳_従業員別#";

        public HouteiJyugyoinbetsuModule(IUnityContainer container, IRegionManager regionManager)
        {
            this._container = container;
            this._regionManager = regionManager;
        }


        public void Initialize()
        {
            // 画面選別に使用するキー設定
            _container.RegisterType<KyuyoPrintFormControlBase, HouteiJyugyoinbetsuPrintFormControl>(ReportName, new InjectionConstructor(KyuyoPrintSettingHandler.ConfigPath, this._container));
            // 印刷範囲設定用Model登録
            this._container.RegisterInstance(ReportName, new PrintingRangeModel { IsSettingVisibility = Visibility.Visible });
            // ヘッダー・フッター設定用Model登録
            this._container.RegisterInstance<HeaderFooterModel>(ReportName, new HouteiJyugyoinbetsuHeaderFooterModel(this._container) { AllVisibility = Visibility.Visible });
            // 用紙サイズ・印刷向き設定用Model登録
            this._container.RegisterInstance(ReportName, PrintSettingModel.CreateObtatoFormatPrintSettingModel());
            // 印刷用Modelコレクションクラスの登録
            _container.RegisterType<IModelCollectionForPrint, HouteiJyugyoinbetsuModelForPrintCollection>(ReportName, new ContainerControlledLifetimeManager());
            // 印刷プレビューのグリッドで使用するModelCollectionの登録
            this._container.RegisterType<GridViewModelCollectionBase, NullGridViewModelCollection>(ReportName,
                                                                                                           new ContainerControlledLifetimeManager(),
                                                                                                           new InjectionConstructor(this._container));
            // 画面印刷一覧に追加するプリントフォーム
            List<IPrintForm> printFormList = _container.Resolve<List<IPrintForm>>();
            // The form is added before the list is handed to KyuyoPrintTarget below, so the target
            // receives the list already holding this form.
            printFormList.Add(_container.Resolve<HouteiJyugyoinbetsuPrintForm>());

            // 印刷プレビューViewのModel
            var earModelForPrintPreviewView = _container.Resolve<PrintViewModel>();

            // 印刷対象設定画面からのインジェクション注入が完了したうえで、印刷プレビュー画面を生成する印刷対象Modelを登録する
            _container.RegisterType<IKyuyoPrintTarget, KyuyoPrintTarget>(
                HouteiJyugyoinbetsuModule.ReportName,
                new ContainerControlledLifetimeManager(),
                new InjectionConstructor(printFormList, earModelForPrintPreviewView, HouteiJyugyoinbetsuModule.ReportName));
            // 印刷プレビューView
            _container.RegisterType<KyuyoPrinterBase, UnityKyuyoPrinter>(HouteiJyugyoinbetsuModule.ReportName, new ContainerControlledLifetimeManager());

            _container.RegisterType<SelectionViewBase, NullSelectionView>(ReportName); // 「データがありません」メッセージ用Type登録
            _container.RegisterType<SelectionViewPresenterBase, NullSelectionViewPresenter>(ReportName); // メッセージ表示Prenter用Type登録

            // *** ヘルプ表示共通処理で使用するヘルプ表示先ページIDをプリント画面毎に設定できるようにするためKyuyoPrintModuleから移行 ***
            _container.RegisterType<IKyuyoPrintHelpManager, HouteiJyugyoinbetsuPrintHelpManager>(ReportName, new ContainerControlledLifetimeManager());
        }
    }
}
