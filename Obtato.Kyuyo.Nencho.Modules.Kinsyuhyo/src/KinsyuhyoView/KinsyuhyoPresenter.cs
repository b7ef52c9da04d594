/*
 * Drives a grid screen whose rows are trees of KinsyuhyoRecordModel built by the view model's
 * BizLogic. The constructor wires the view model, the sort/filter model and the toolbar model
 * together; Load reads the selection model and payment date, and Do集計 does the first calculation.
 * After that, summary-mode changes, sort/filter changes and a confirmed selection dialog each
 * rebuild the records through UpdateRecords, but only once Exists現金支給額 is true. Expand and
 * collapse walk the grid's DataRecord tree, and print and export first copy each grid record's
 * expansion state back into its model.
 */
#region Usings

using Infragistics.Windows.DataPresenter;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.KinsyuSentakuDialog;
using Obtato.Kyuyo.Nencho.Dialogs.KinsyuSentakuDialog.Models;
using Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.Employee.View;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Export;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView;

using System;
using System.ComponentModel;

#endregion Usings


namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView
{
    /// <summary>
    /// The constructor gives its view model to the toolbar model as well, so toolbar actions and
    /// this screen work on one instance.
    /// </summary>
    public class KinsyuhyoPresenter : ShinkokushoPresenterBase<IKinsyuhyoView>
    {
        #region Properties

        /// <summary>
        /// Built on the view model's EmployeeSelector; its SortFilterChanged event is what re-sorts
        /// and re-filters the computed records.
        /// </summary>
        public EmployeeGridSortFilterViewModel SortFilterViewModel { get; private set; }

        /// <summary>
        /// Has a public setter, which is why Do集計 checks it for null before use.
        /// </summary>
        public EmployeeSortFilterBarViewModel SortFilterBarViewModel { get; set; }


        public KinsyuhyoViewModel ViewModel { get; private set; }

        #endregion Properties


        #region ctor

        public KinsyuhyoPresenter(
            IUnityContainer container,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            IEmployeeSelector employeeSelector,
            CommonMasterModel commonMasterModel,
            LabelFilterModelCollection labelFilterModelCollection)
            : base(container, regionManager, eventAggregator, "KinsyuhyoView", commonMasterModel, labelFilterModelCollection)
        {
            // Kept so later methods can resolve the tax service, the selection dialog and the
            // toolbar presenter.
            this._container = container;

            this.ViewModel = new KinsyuhyoViewModel(container);
            // Subscribed for the presenter's lifetime so SummaryMode and Is現金残高あり changes reach
            // ViewModel_PropertyChanged.
            this.ViewModel.PropertyChanged += this.ViewModel_PropertyChanged;
            this.ViewModel.EmployeeSelector = employeeSelector;
            // EmployeeSelector must already be set on the line above, because the sort/filter
            // model is constructed from it.
            this.SortFilterViewModel = new EmployeeGridSortFilterViewModel(this.ViewModel.EmployeeSelector);
            this.SortFilterViewModel.SortFilterChanged += this.SortFilterModel_SortFilterChanged;
            this.SortFilterBarViewModel = new EmployeeSortFilterBarViewModel(container);
            this._container.Resolve<ShinkokushoToolBarPresenter>().ShinkokushoToolBarModel.KinsyuhyoToolbarModel = this.ViewModel;
        }

        #endregion ctor


        #region Private Methods

        /// <summary>
        /// Puts the bar into its unsummarized state and shows the current employee count before
        /// handing it the bar model and selector.
        /// </summary>
        private void SetEmployeeSortFilterBar()
        {
            IEmployeeSortFilterBarView sortFilterBar = this.View.EmployeeSortFilterBar;
            this.SortFilterBarViewModel.IsUnSummarized = true;
            this.SortFilterBarViewModel.FilteredEmployeeNum = this.ViewModel.EmployeeShowCount;
            sortFilterBar.Initialize(this.SortFilterBarViewModel, this.ViewModel.EmployeeSelector);
        }

        #endregion Private Methods


        #region Public Methods

        /// <summary>
        /// The bar is set up first, so its count is read before Initialize resets the view model;
        /// the base call runs last.
        /// </summary>
        public override void ViewLoaded()
        {
            SetEmployeeSortFilterBar();
            this.Initialize();
            base.ViewLoaded();
        }

        public override void Initialize()
        {
            // Initialize passes true to Reset while Load passes false; both paths go through the
            // same Reset.
            this.ViewModel.Reset(true);
        }

        public override void Load()
        {
            this.ViewModel.Reset(false);
            // Selection flags are read here so both the dialog and the grid column visibility
            // start from them.
            this.ViewModel.KinsyuSentakuModel.Read();

            // The settlement info is fetched from the service on every Load, and only its 支払日 is
            // kept, as 支給日.
            年調精算情報Type セキミキ = _container.Resolve<global::Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService>().GetAdjustTaxInfoContainerData().年調精算情報;
            this.ViewModel.支給日 = セキミキ.支払日;

            // Runs after the flags and date are set, since column visibility depends on the view
            // model's state.
            this.View.RefreshGridFieldVisibility();
        }

        protected override void Close()
        {
            base.Close();
        }

        /// <summary>
        /// Only shows MSG024; no records are touched here.
        /// </summary>
        protected override void MasterDataUpdating()
        {
            MessageUtil.MSG024();
        }

        /// <summary>
        /// Records are replaced even when no cash amounts result; in that case MSG025 shows and the
        /// bar stays in its unsummarized state.
        /// </summary>
        public void Do集計()
        {
            // The using block disposes the waiting dialog before MSG025 can appear.
            using (var dialog = new WaitingDialog())
            {
                dialog.ShowProgressDialog();

                this.UpdateRecords(this.ViewModel.BizLogic.Update現金支給額);
            }

            if (!this.ViewModel.BizLogic.Exists現金支給額)
            {
                MessageUtil.MSG025();
                return;
            }

            if (this.SortFilterBarViewModel != null)
            {
                this.SortFilterBarViewModel.IsUnSummarized = false;
                this.SortFilterBarViewModel.FilteredEmployeeNum = this.ViewModel.EmployeeShowCount;
            }
        }

        /// <summary>
        /// The ten flags are copied into a separate dialog model, so a cancelled dialog leaves the
        /// view model's flags unchanged.
        /// </summary>
        public void ShowKinsyuSentakuDialog()
        {
            KinsyuSentakuDialogModel model = new KinsyuSentakuDialogModel();
            model.IsSelected一万 = this.ViewModel.KinsyuSentakuModel.IsSelected一万;
            model.IsSelected五千 = this.ViewModel.KinsyuSentakuModel.IsSelected五千;
            model.IsSelected二千 = this.ViewModel.KinsyuSentakuModel.IsSelected二千;
            model.IsSelected一千 = this.ViewModel.KinsyuSentakuModel.IsSelected一千;
            model.IsSelected五百 = this.ViewModel.KinsyuSentakuModel.IsSelected五百;
            model.IsSelected百 = this.ViewModel.KinsyuSentakuModel.IsSelected百;
            model.IsSelected五十 = this.ViewModel.KinsyuSentakuModel.IsSelected五十;
            model.IsSelected十 = this.ViewModel.KinsyuSentakuModel.IsSelected十;
            model.IsSelected五 = this.ViewModel.KinsyuSentakuModel.IsSelected五;
            model.IsSelected一 = this.ViewModel.KinsyuSentakuModel.IsSelected一;

            var presenter = _container.Resolve<IKinsyuSentakuDialogPresenter>();
            var view = _container.Resolve<IKinsyuSentakuDialogView>();
            presenter.Initialize(view, model);

            // GetValueOrDefault turns a null dialog result into false, which is handled like a
            // cancel.
            var ret = view.ShowView((View as KyuyoViewBase).GetParentWindow()).GetValueOrDefault();

            if (ret == true)
            {
                this.ViewModel.KinsyuSentakuModel.IsSelected一万 = model.IsSelected一万;
                this.ViewModel.KinsyuSentakuModel.IsSelected五千 = model.IsSelected五千;
                this.ViewModel.KinsyuSentakuModel.IsSelected二千 = model.IsSelected二千;
                this.ViewModel.KinsyuSentakuModel.IsSelected一千 = model.IsSelected一千;
                this.ViewModel.KinsyuSentakuModel.IsSelected五百 = model.IsSelected五百;
                this.ViewModel.KinsyuSentakuModel.IsSelected百 = model.IsSelected百;
                this.ViewModel.KinsyuSentakuModel.IsSelected五十 = model.IsSelected五十;
                this.ViewModel.KinsyuSentakuModel.IsSelected十 = model.IsSelected十;
                this.ViewModel.KinsyuSentakuModel.IsSelected五 = model.IsSelected五;
                this.ViewModel.KinsyuSentakuModel.IsSelected一 = model.IsSelected一;
                // Write runs only on a confirmed dialog, after all ten flags are copied back.
                this.ViewModel.KinsyuSentakuModel.Write();

                // Before Do集計 has produced cash amounts there is nothing to split by denomination,
                // so only the column visibility is refreshed.
                if (this.ViewModel.BizLogic.Exists現金支給額)
                {
                    using (var dialog = new WaitingDialog())
                    {
                        dialog.ShowProgressDialog();

                        this.UpdateRecords(this.ViewModel.BizLogic.Update金種内訳);
                    }
                }

                this.View.RefreshGridFieldVisibility();
            }
        }

        /// <summary>
        /// Does nothing until Exists現金支給額 is true; the bar's count is refreshed only together with
        /// the records.
        /// </summary>
        private void SortFilterModel_SortFilterChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            if (this.ViewModel.BizLogic.Exists現金支給額)
            {
                using (var dialog = new WaitingDialog())
                {
                    dialog.ShowProgressDialog();

                    this.UpdateRecords(this.ViewModel.BizLogic.Updateソート絞り込み);
                    this.SortFilterBarViewModel.FilteredEmployeeNum = this.ViewModel.EmployeeShowCount;
                }
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Compares against names taken from property expressions, so renaming SummaryMode or
            // Is現金残高あり keeps these checks in step.
            if (e.PropertyName == PropertySupport.ExtractPropertyName(() => this.ViewModel.SummaryMode))
            {
                if (this.ViewModel.BizLogic.Exists現金支給額)
                {
                    using (var dialog = new WaitingDialog())
                    {
                        dialog.ShowProgressDialog();

                        this.UpdateRecords(this.ViewModel.BizLogic.Updateグループ集計);
                    }
                }

                this.View.RefreshGridFieldVisibility();
            }
            else if (e.PropertyName == PropertySupport.ExtractPropertyName(() => this.ViewModel.Is現金残高あり))
            {
                // Only column visibility depends on this flag, so no records are rebuilt.
                this.View.RefreshGridFieldVisibility();
            }
        }

        /// <summary>
        /// Every rebuild path funnels through here: the BizLogic function builds the list, it
        /// replaces Records, and only then does the view reapply its record settings to the new
        /// rows.
        /// </summary>
        private void UpdateRecords(Func<System.Collections.Generic.IList<KinsyuhyoRecordModel>> updateProcess)
        {
            var records = updateProcess();
            this.ViewModel.Records = records;
            this.View.InitializeRecordSettings();
        }

        /// <summary>
        /// Recurses through ViewableChildRecords[0], the single child collection under each parent
        /// row, so every level with children ends up expanded.
        /// </summary>
        public void ExpandAll()
        {
            Action<System.Collections.Generic.IEnumerable<Record>> proc = null;
            proc = (records) =>
            {
                foreach (DataRecord record in records)
                {
                    if (record.HasChildren)
                    {
                        record.IsExpanded = true;
                        proc(record.ViewableChildRecords[0].ViewableChildRecords);
                    }
                }
            };

            proc(this.View.DataGrid.Records);
        }

        /// <summary>
        /// A parent stays expanded only if one of its children has children of its own: a grand
        /// total over subtotals stays open, while a subtotal over plain employee rows closes,
        /// leaving the tree open down to subtotal level.
        /// </summary>
        public void CollapseData()
        {
            Func<DataRecord, bool> hasGrandchild = (record) =>
                {
                    foreach (Record child in record.ViewableChildRecords[0].ViewableChildRecords)
                    {
                        if (child.HasChildren) { return true; }
                    }

                    return false;
                };

            Action<System.Collections.Generic.IEnumerable<Record>> proc = null;
            proc = (records) =>
            {
                foreach (DataRecord record in records)
                {
                    if (record.HasChildren)
                    {
                        record.IsExpanded = hasGrandchild(record);
                        proc(record.ViewableChildRecords[0].ViewableChildRecords);
                    }
                }
            };

            proc(this.View.DataGrid.Records);
        }

        /// <summary>
        /// The export labels and expansion state must be written into the models before the
        /// exporter is built from the view model.
        /// </summary>
        public void Export()
        {
            this.UpdateModelForExport();

            var exporter = new KinsyuhyoExporter(this._container, this.ViewModel);
            exporter.ExecExport();
        }

        /// <summary>
        /// Printing needs only the expansion state, not the export labels.
        /// </summary>
        public void UpdateModelForPrint()
        {
            this.UpdateExpandedProperty();
        }

        /// <summary>
        /// Fills 氏名ForExport for every record: "合計" for the grand total, 部門 or 支給形態 for subtotals
        /// depending on SummaryMode, and 氏名 otherwise; a subtotal in any other mode keeps its
        /// previous value.
        /// </summary>
        public void UpdateModelForExport()
        {
            this.UpdateExpandedProperty();

            Action<System.Collections.Generic.IList<KinsyuhyoRecordModel>> proc = null;
            proc = (records) =>
            {
                foreach (KinsyuhyoRecordModel record in records)
                {
                    if (record.Kind == KinsyuhyoRecordModel.RecordKind.GrandTotal)
                    {
                        record.氏名ForExport = "合計";
                    }
                    else if (record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal)
                    {
                        if (this.ViewModel.SummaryMode == KinsyuhyoSummaryMode.Department)
                        {
                            record.氏名ForExport = record.部門;
                        }
                        else if (this.ViewModel.SummaryMode == KinsyuhyoSummaryMode.PaymentType)
                        {
                            record.氏名ForExport = record.支給形態;
                        }
                    }
                    else
                    {
                        record.氏名ForExport = record.氏名;
                    }

                    if (record.HasChild)
                    {
                        // Recurses over the model's Children rather than grid rows, so collapsed
                        // branches are labelled too.
                        proc(record.Children);
                    }
                }
            };

            proc(this.ViewModel.Records);
        }

        /// <summary>
        /// Copies each grid row's IsExpanded into its KinsyuhyoRecordModel, only for rows with
        /// children, so print and export can follow what is open on screen.
        /// </summary>
        private void UpdateExpandedProperty()
        {
            Action<System.Collections.Generic.IEnumerable<Record>> proc = null;
            proc = (records) =>
            {
                foreach (DataRecord record in records)
                {
                    if (record.HasChildren)
                    {
                        ((KinsyuhyoRecordModel)record.DataItem).IsExpanded = record.IsExpanded;
                        proc(record.ViewableChildRecords[0].ViewableChildRecords);
                    }
                }
            };

            proc(this.View.DataGrid.Records);
        }

        /// <summary>
        /// Opens the help topic and writes a help-operation log entry for this screen.
        /// </summary>
        protected override void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.金種表);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_金種表);
        }

        #endregion Public Methods
    }
}
