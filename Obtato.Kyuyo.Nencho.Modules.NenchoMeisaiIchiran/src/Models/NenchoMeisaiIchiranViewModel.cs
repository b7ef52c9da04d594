/*
 * Holds the state of the detail-list screen for data binding: one row model per employee,
 * display-option flags, print and export availability, and the data for the sticky-note
 * explanation. Every settable property raises PropertyChanged. CreateDataSource fills DataSource
 * and enables printing. LoadIchiranModel and ClearIsLoadedIchiranModel pass their call on to each
 * row. ShowFusenSetsumei copies one row's data up to this model. Export hands off to a presenter
 * resolved from the container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.NenchoMeisaiIchiranView;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models
{
    public class NenchoMeisaiIchiranViewModel : NullModelCollectionForPrint, INotifyPropertyChanged, INenchoMeisaiIchiranToolbarModel
    {
        #region Variables
        private IUnityContainer _container;
        private IEventAggregator _eventAggregator;
        private CommonMasterModel _commonMasterModel;
        private LabelFilterModelCollection _labelFilterModelCollection;
        private Boolean _is入力項目のみ表示;
        private Boolean _is非入力項目表示;
        private Boolean _is縦方向に従業員を表示;
        private Boolean _is手修正した合計額を強調する;
        private Boolean _is画面表示モード;
        private Boolean _canPrint;
        private String _ふせん説明従業員名;
        private LabelFilterModel[] _システムふせん表示List;
        #endregion

        #region Properties

        /// <summary>
        /// This is fixed at false for this screen whatever the current state, overriding the base
        /// class member.
        /// </summary>
        public override bool DefaultPrintSettingDisplay
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The constructor assigns a fresh empty collection, but the public setter allows it to be
        /// replaced or set to null, which is why the loops below test for null.
        /// </summary>
        public NenchoMeisaiIchiranModelCollection DataSource
        {
            get;
            set;
        }

        /// <summary>
        /// 入力項目のみ表示：true 非入力項目表示ではない
        /// 入力項目のみ表示：false 非入力項目表示
        /// 
        /// </summary>
        public Boolean Is入力項目のみ表示
        {
            get { return _is入力項目のみ表示; }
            // Keeps Is非入力項目表示 as the inverse of this flag: setting true raises this notification,
            // then sets the other flag to false and raises a second one. Writing Is非入力項目表示
            // directly does not update this flag back.
            set
            {
                _is入力項目のみ表示 = value;
                this.NotifyPropertyChanged(() => Is入力項目のみ表示);
                this.Is非入力項目表示 = !value;
            }
        }

        /// <summary>
        /// 入力項目のみ表示：false 非入力項目表示
        /// 入力項目のみ表示：true 非入力項目表示ではない
        /// </summary>
        public Boolean Is非入力項目表示
        {
            get { return _is非入力項目表示; }
            set
            {
                _is非入力項目表示 = value;
                this.NotifyPropertyChanged(() => Is非入力項目表示);
            }
        }

        public Boolean Is縦方向に従業員を表示
        {
            get { return _is縦方向に従業員を表示; }
            set
            {
                _is縦方向に従業員を表示 = value;
                this.NotifyPropertyChanged(() => Is縦方向に従業員を表示);
            }
        }


        public Boolean Is手修正した合計額を強調する
        {
            get { return _is手修正した合計額を強調する; }
            set
            {
                _is手修正した合計額を強調する = value;
                this.NotifyPropertyChanged(() => Is手修正した合計額を強調する);
            }
        }


        /// <summary>
        /// 画面表示モード：true 画面表示用
        /// 画面表示モード：false データ出力用
        /// </summary>
        public Boolean Is画面表示モード
        {
            get { return _is画面表示モード; }
            set
            {
                _is画面表示モード = value;
                this.NotifyPropertyChanged(() => Is画面表示モード);
            }
        }

        #region INenchoMeisaiIchiranToolbarModel

        public Boolean CanPrint
        {
            get { return _canPrint; }

            set
            {
                // CanExport reads this same field, so both notifications are raised to refresh
                // bindings on either property.
                _canPrint = value;
                this.NotifyPropertyChanged(() => this.CanPrint);
                this.NotifyPropertyChanged(() => this.CanExport);
            }
        }

        public Boolean CanExport
        {
            get { return _canPrint; }
        }

        public String ふせん説明従業員名
        {
            get { return _ふせん説明従業員名; }
            set
            {
                _ふせん説明従業員名 = value;
                this.NotifyPropertyChanged(() => this.ふせん説明従業員名);
            }
        }

        public LabelFilterModel[] システムふせん表示List
        {
            get { return _システムふせん表示List; }
            set
            {
                _システムふせん表示List = value;
                this.NotifyPropertyChanged(() => this.システムふせん表示List);
            }
        }

        #endregion
        #endregion

        public NenchoMeisaiIchiranViewModel(IUnityContainer container
            , IEventAggregator eventAggregator
            , CommonMasterModel commonMasterModel
            , LabelFilterModelCollection labelFilterModelCollection)
        {
            #region Set Param
            this._container = container;
            this._eventAggregator = eventAggregator;
            this._commonMasterModel = commonMasterModel;
            this._labelFilterModelCollection = labelFilterModelCollection;
            #endregion

            #region Initialize property
            // This is set on the field, without notification, so the pair starts consistent with
            // Is入力項目のみ表示 defaulting to false, while CanPrint goes through its setter instead.
            this._is非入力項目表示 = true;
            this.DataSource = new NenchoMeisaiIchiranModelCollection();
            this.CanPrint = false;
            #endregion
        }

        /// <summary>
        /// Rebuilds the rows. Each employee becomes one row that shares this model's container,
        /// event aggregator, master data and label filters, and the collection's InsertItem sets
        /// each row's Parent. With 3 employees, DataSource ends with 3 rows and CanPrint true; with
        /// none, it is emptied and CanPrint becomes false.
        /// </summary>
        public void CreateDataSource(IEnumerable<EmployeeModel> employeeModelArray)
        {
            if (this.DataSource != null)
            {
                this.DataSource.Clear();
            }

            foreach (var employeeModel in employeeModelArray)
            {
                var addModel = new NenchoMeisaiIchiranModel(employeeModel
                                                            , this._container
                                                            , this._eventAggregator
                                                            , this._commonMasterModel
                                                            , this._labelFilterModelCollection);

                this.DataSource.Add(addModel);
            }

            this.CanPrint = employeeModelArray.Count() > 0;
        }

        /// <summary>
        /// Calls LoadOnce on every current row and does nothing when DataSource is null.
        /// </summary>
        internal void LoadIchiranModel()
        {
            if (this.DataSource != null)
            {
                foreach (var model in this.DataSource)
                {
                    model.LoadOnce();
                }
            }
        }

        /// <summary>
        /// Counterpart that calls ClearIsLoaded on every current row, also skipping a null
        /// DataSource.
        /// </summary>
        internal void ClearIsLoadedIchiranModel()
        {
            if (this.DataSource != null)
            {
                foreach (var model in this.DataSource)
                {
                    model.ClearIsLoaded();
                }
            }
        }

        /// <summary>
        /// Copies the chosen row's name and system sticky-note list into this model's properties,
        /// each raising PropertyChanged, so anything bound to them shows that row's data.
        /// </summary>
        public void ShowFusenSetsumei(NenchoMeisaiIchiranModel nenchoMeisaiIchiranModel)
        {
            this.ふせん説明従業員名 = nenchoMeisaiIchiranModel.氏名;
            this.システムふせん表示List = nenchoMeisaiIchiranModel.システムふせん表示List;
        }

        public void Export()
        {
            // The presenter is looked up in the Unity container on each call rather than kept in a
            // field, and export is started through its event handler with an empty
            // RoutedEventArgs.
            var presenter = this._container.Resolve<NenchoMeisaiIchiranPresenter>();

            presenter.ExportEventOccured(new RoutedEventArgs());
        }

        #region include class of IPrintableModel
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(PropertyChangedEventArgs args)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, args);
            }
        }

        public void NotifyPropertyChanged(String propertyName)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a NullReferenceException.
            var e = this.PropertyChanged;
            if (e != null)
            {
                e(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Lets setters pass a lambda such as () =&gt; CanPrint, which PropertySupport turns into
        /// the name string, so notifications keep matching if a property is renamed.
        /// </summary>
        public void NotifyPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            var propertyName = PropertySupport.ExtractPropertyName(propertyExpression);
            this.NotifyPropertyChanged(propertyName);
        }
        #endregion

        public string ReportName
        {
            get
            {
                return "年調明細一覧#";
            }
        }

        /// <summary>
        /// Row count of DataSource, which after CreateDataSource is one per employee passed in.
        /// </summary>
        public override int? EmployeeCount
        {
            get
            {
                return this.DataSource.Count;
            }
        }
        #endregion
    }
}
