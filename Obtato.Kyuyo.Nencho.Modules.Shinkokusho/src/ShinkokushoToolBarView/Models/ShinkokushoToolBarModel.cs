/*
 * View-model for the 申告書 toolbar that works out which screen is shown from the ViewName string and
 * exposes screen flags, tab selection, status radio buttons and print dispatch. Assigning ViewName
 * raises change notifications for every screen flag and tab property, because those are computed
 * and have no backing fields. The status radio buttons read and write one status field on the
 * current EmployeeModel, chosen by ViewName, and publish ShinkokushoStatusChangedEvent through the
 * event aggregator. Per-screen toolbar models sit in settable properties and are read by DoPrint.
 * Tab setters and DoPrint act through the presenter's NenchoCommands.
 */
using System.Linq.Expressions;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using static Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon.PresenterArgs;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models
{
    public class ShinkokushoToolBarModel : ShinkokushoModelBase
    {
        private ShinkokushoToolBarPresenter _presenter;
        public ShinkokushoToolBarModel( IUnityContainer container,
                                        ShinkokushoToolBarPresenter presenter,
                                       ShinkokushoToolBarPresenterArg shinkokushoToolBarPresenterArg,
                                       IEventAggregator eventAggregator,
                                       CommonMasterModel commonMasterModel,
                                       LabelFilterModelCollection labelFilterModelCollection)
            : base(eventAggregator, shinkokushoToolBarPresenterArg.CurrentEmployeeModel, commonMasterModel, labelFilterModelCollection)
        {
            // The presenter is kept for its NenchoCommands, which the tab setters and DoPrint
            // execute.
            this._presenter = presenter;
            this.ShinkokushoToolBarPresenterArg = shinkokushoToolBarPresenterArg;
            // Runs inside the constructor, so an override of EDataFileExists runs before a derived
            // class's constructor body and cannot rely on fields that body sets.
            this.DecideEDataFileFunctionEnabled();
        }

        /// <summary>
        /// The argument is stored here; within this class only its CurrentEmployeeModel is read, at
        /// construction, and handed to the base.
        /// </summary>
        public ShinkokushoToolBarPresenterArg ShinkokushoToolBarPresenterArg { get; set; }


        /// <summary>
        /// Name of the screen currently shown; the Is...画面 flags, IsSelected...Tab properties,
        /// status radio properties and CurrentDispWindow are all derived from this string.
        /// </summary>
        private string viewName;
        public string ViewName
        {
            get { return this.viewName; }
            set
            {
                this.viewName = value;
                // There is no equality check, so assigning the same name again still raises every
                // notification below.
                this.NotifyPropertyChanged(() => this.ViewName);

                #region 申告書入力画面
                // These flags and tab selections are computed properties, so bindings only re-read
                // them when they are raised here.
                this.NotifyPropertyChanged(() => Is申告書入力系画面);
                this.NotifyPropertyChanged(() => Is閲覧系画面);
                this.NotifyPropertyChanged(() => Is年調一覧表画面);
                this.NotifyPropertyChanged(() => Is源泉徴収票画面);
                this.NotifyPropertyChanged(() => Is過不足税額一覧画面);
                this.NotifyPropertyChanged(() => Is金種表画面);
                this.NotifyPropertyChanged(() => Is総括表画面);
                this.NotifyPropertyChanged(() => Is法定調書合計表画面);

                this.NotifyPropertyChanged(() => this.IsSelectedFuyokojoTab);
                this.NotifyPropertyChanged(() => this.IsSelectedHokenryokojoTab);
                this.NotifyPropertyChanged(() => this.IsSelectedKihaishoKojoTab);
                this.NotifyPropertyChanged(() => this.IsSelectedJutakuLoanTab);
                this.NotifyPropertyChanged(() => this.IsSelectedZenshokuTab);

                // 配偶者控除を受けない is raised only for KihaishoKojoView, the screen whose data it reads;
                // switching to other screens does not refresh its binding here.
                if (this.viewName == "KihaishoKojoView")
                {
                    this.NotifyPropertyChanged( () => this.配偶者控除を受けない);
                }

                #endregion


            }
        }

        /// <summary>
        /// True for the five input screens, the same five names that GetShinkokushoStatus and
        /// SetShinkokushoStatus map to status fields and that the IsSelected...Tab getters compare
        /// against.
        /// </summary>
        public bool Is申告書入力系画面
        {
            get
            {
                switch (this.ViewName)
                {
                    case "FuyokojoView":                    
                    case "HokenryoKojoView":
                    case "KihaishoKojoView":
                    case "JutakuLoanView":
                    case "ZenshokuView":
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Picks the current employee's status field for the shown input screen. With no employee,
        /// or a ViewName outside the five input screens (for example NenchoMeisaiKojinView), it
        /// reports 未処理, so the 未処理 radio property reads true there.
        /// </summary>
        private ShinkokushoStatus GetShinkokushoStatus()
        {
            if (this.EmployeeModel == null)
            {
                return ShinkokushoStatus.未処理;
            }

            switch (this.ViewName)
            {
                case "FuyokojoView":
                    return this.EmployeeModel.FuyoKojoStatus;

                case "HokenryoKojoView":
                    return this.EmployeeModel.HokenryoKojoStatus;

                case "KihaishoKojoView":
                    return this.EmployeeModel.HaigushaKojoStatus;

                case "JutakuLoanView":
                    return this.EmployeeModel.JutakuLoanStatus;

                case "ZenshokuView":
                    return this.EmployeeModel.ZenshokuStatus;

                default:
                    return ShinkokushoStatus.未処理;
            }
        }

        /// <summary>
        /// When EmployeeModel is null it returns before notifying or publishing anything. With a
        /// ViewName outside the five input screens no field changes, yet the radio properties are
        /// still re-raised and the event is still published with the given status.
        /// </summary>
        private void SetShinkokushoStatus(ShinkokushoStatus status)
        {
            if (this.EmployeeModel == null)
            {
                return;
            }
            
            switch (this.ViewName)
            {
                case "FuyokojoView":
                     this.EmployeeModel.FuyoKojoStatus = status;
                    break;
                case "HokenryoKojoView":
                    this.EmployeeModel.HokenryoKojoStatus = status;
                    break;
                case "KihaishoKojoView":
                    this.EmployeeModel.HaigushaKojoStatus = status;
                    break;
                case "JutakuLoanView":
                    this.EmployeeModel.JutakuLoanStatus = status;
                    break;
                case "ZenshokuView":
                    this.EmployeeModel.ZenshokuStatus = status;
                    break;
            }

            // Re-raised after the write so all four radio properties re-read the new status and
            // only the matching one reads true.
            this.NotifyShinnkokushoStatus();

            ShinkokushoStatusChangedEventArg arg = new ShinkokushoStatusChangedEventArg() { Status = status };
            // Published through the shared event aggregator; the argument carries only the status,
            // not which screen or employee it belongs to.
            this.EventAggregator.GetEvent<ShinkokushoStatusChangedEvent>().Publish(arg);

        }

        /// <summary>
        /// Raises all four radio properties together. Being internal, it can also be called from
        /// elsewhere in this assembly when an employee's status changes without going through
        /// SetShinkokushoStatus.
        /// </summary>
        internal void NotifyShinnkokushoStatus()
        {
            this.NotifyPropertyChanged(() => IsNotDoneRadioButtonChecked);
            this.NotifyPropertyChanged(() => IsDoneRadioButtonChecked);
            this.NotifyPropertyChanged(() => IsDoingRadioButtonChecked);
            this.NotifyPropertyChanged(() => IsNotRequiredRadioButtonChecked);
        }

        /// <summary>
        /// When the base switches to another employee, the radio properties are re-read so they
        /// show that employee's status for the current screen.
        /// </summary>
        protected override void OnEmployeeModelChanged(EmployeeModel newValue)
        {
            this.NotifyShinnkokushoStatus();
        }

        /// <summary>
        /// Each of the four radio properties compares the current status in its getter and ignores
        /// the assigned value in its setter: any assignment, true or false, stores that property's
        /// own status and publishes the change.
        /// </summary>
        public bool IsNotDoneRadioButtonChecked
        {
            get { return this.GetShinkokushoStatus() == ShinkokushoStatus.未処理; }
            set { this.SetShinkokushoStatus(ShinkokushoStatus.未処理); }
        }
        public bool IsDoneRadioButtonChecked
        {
            get { return this.GetShinkokushoStatus() == ShinkokushoStatus.提出済; }
            set { this.SetShinkokushoStatus(ShinkokushoStatus.提出済); }
        }
        public bool IsDoingRadioButtonChecked
        {
            get { return this.GetShinkokushoStatus() == ShinkokushoStatus.途中; }
            set { this.SetShinkokushoStatus(ShinkokushoStatus.途中); }
        }

        public bool IsNotRequiredRadioButtonChecked
        {
            get { return this.GetShinkokushoStatus() == ShinkokushoStatus.不要; }
            set { this.SetShinkokushoStatus(ShinkokushoStatus.不要); }
        }

        /// <summary>
        /// The four visibility flags below are plain stored values that are false until assigned;
        /// each setter raises a notification only when the value actually differs.
        /// </summary>
        private bool isVisibleMynumber;

        /// <summary>
        /// マイナンバー関係のラベルを表示するかどうか
        /// </summary>
        public bool IsVisibleMynumber
        {
            get { return this.isVisibleMynumber; }
            set
            {
                if (this.isVisibleMynumber != value)
                {
                    this.isVisibleMynumber = value;
                    this.NotifyPropertyChanged(() => this.IsVisibleMynumber);
                }
            }
        }

        private bool isVisibleMynumberCheckBox;

        /// <summary>
        /// マイナンバー関係のチェックボックスを表示するかどうか
        /// </summary>
        public bool IsVisibleMynumberCheckBox
        {
            get { return this.isVisibleMynumberCheckBox; }
            set
            {
                if (this.isVisibleMynumberCheckBox != value)
                {
                    this.isVisibleMynumberCheckBox = value;
                    this.NotifyPropertyChanged(() => this.IsVisibleMynumberCheckBox);
                }
            }
        }

        private bool isVisible課税支給額転記Button;

        /// <summary>
        /// 課税支給額転記ボタンを表示するかどうか
        /// </summary>
        public bool IsVisible課税支給額転記Button
        {
            get { return this.isVisible課税支給額転記Button; }
            set
            {
                if (this.isVisible課税支給額転記Button != value)
                {
                    this.isVisible課税支給額転記Button = value;
                    this.NotifyPropertyChanged(() => this.IsVisible課税支給額転記Button);
                }
            }
        }

        private bool isVisible配偶者控除を受けない;

        /// <summary>
        /// 「配偶者控除を受けない」チェックボックスを表示するかどうか
        /// </summary>
        public bool IsVisible配偶者控除を受けない
        {
            get { return this.isVisible配偶者控除を受けない; }
            set
            {
                if (this.isVisible配偶者控除を受けない != value)
                {
                    this.isVisible配偶者控除を受けない = value;
                    this.NotifyPropertyChanged(() => this.IsVisible配偶者控除を受けない);
                }
            }
        }

        /// <summary>
        /// 配偶者控除を受けない
        /// </summary>
        public bool 配偶者控除を受けない
        {
            get
            {
                // Reads through to the current employee's KihaishoKojo input data; with no
                // employee or no container data it reports false.
                if (this.EmployeeModel == null ||
                    this.EmployeeModel.KihaishoKojoShinkokushoContainerData == null)
                {
                    return false;
                }
                return this.EmployeeModel.KihaishoKojoShinkokushoContainerData.input.配偶者控除を受けない;
            }
            set
            {
                // With no employee or container data the assignment is dropped and no notification
                // is raised.
                if (this.EmployeeModel == null ||
                    this.EmployeeModel.KihaishoKojoShinkokushoContainerData == null)
                {
                    return ;
                }

                // The value is written into the employee's input object, so it lives with
                // EmployeeModel rather than in this model; the notification is raised only on a
                // real change.
                if (this.EmployeeModel.KihaishoKojoShinkokushoContainerData.input.配偶者控除を受けない != value)
                {
                    this.EmployeeModel.KihaishoKojoShinkokushoContainerData.input.配偶者控除を受けない = value;
                    this.NotifyPropertyChanged(() => this.配偶者控除を受けない);                    
                }
            }
        }

        /// <summary>
        /// Refreshes the binding when the employee's input data has been changed or replaced
        /// without going through the setter.
        /// </summary>
        public void Notify配偶者控除を受けない()
        {
            this.NotifyPropertyChanged(() => this.配偶者控除を受けない);
        }

        #region 申告書入力系画面


        public bool IsSelectedFuyokojoTab
        {
            get 
            {
                // ViewName must be non-null when any IsSelected...Tab getter is read, since Equals
                // is called on it; the Is...画面 flags compare with == and give false for null.
                return this.ViewName.Equals("FuyokojoView");
            }

            set
            {
                // The assigned value is ignored: any set, true or false, executes
                // ShowShinkokushoViewCommand with this tab's view name. The getter changes only
                // once ViewName itself is reassigned and raises the tab notifications.
                this._presenter.NenchoCommands.ShowShinkokushoViewCommand.Execute("FuyokojoView");
            }
        }

        public bool IsSelectedHokenryokojoTab
        {
             get 
            {
                return this.ViewName.Equals("HokenryoKojoView");
            }
            set
            {
                this._presenter.NenchoCommands.ShowShinkokushoViewCommand.Execute("HokenryoKojoView");
            }
        }

        public bool IsSelectedKihaishoKojoTab
        {
             get 
            {
                return this.ViewName.Equals("KihaishoKojoView");
            }
            set
            {
                this._presenter.NenchoCommands.ShowShinkokushoViewCommand.Execute("KihaishoKojoView");
            }
        }

        public bool IsSelectedJutakuLoanTab
        {
            get
            {
                return this.ViewName.Equals("JutakuLoanView");
            }
            set
            {
                this._presenter.NenchoCommands.ShowShinkokushoViewCommand.Execute("JutakuLoanView");
            }
        }

        public bool IsSelectedZenshokuTab
        {
            get
            {
                return this.ViewName.Equals("ZenshokuView");
            }
            set
            {
                this._presenter.NenchoCommands.ShowShinkokushoViewCommand.Execute("ZenshokuView");
            }
        }

        #endregion 申告書入力系画面



        #region 年調明細(個人別)画面

        public bool Is閲覧系画面
        {
            get
            {
                // Only NenchoMeisaiKojinView counts here; any other name, including null, gives
                // false.
                if (this.ViewName == "NenchoMeisaiKojinView")
                {
                    return true;
                }
                else
                {
                    //未定義の場合は、とりあえずはじきます。
                    return false;
                }
            }
        }

        /// <summary>
        /// The per-screen toolbar models are not created in this class; each setter raises a
        /// notification only when a different instance is assigned, compared by reference. DoPrint
        /// reads CanPrint and ReportName from the one for the current screen without a null check,
        /// so it must be assigned before printing from that screen.
        /// </summary>
        private INenchoMeisaiKojinToolbarModel _nenchoMeisaiKojinToolbarModel;
        public INenchoMeisaiKojinToolbarModel NenchoMeisaiKojinToolbarModel
        {
            get { return _nenchoMeisaiKojinToolbarModel; }
            set
            {
                if (this._nenchoMeisaiKojinToolbarModel == value)
                {
                    return;
                }
                this._nenchoMeisaiKojinToolbarModel = value;
                this.NotifyPropertyChanged(() => this.NenchoMeisaiKojinToolbarModel);
            }
        }

        #endregion 年調明細(個人別)画面





        #region 年調一覧表画面

        public bool Is年調一覧表画面
        {
            get
            {
                if (this.ViewName == "NenchoMeisaiIchiranView")
                {
                    return true;
                }
                else
                {
                    //未定義の場合は、とりあえずはじきます。
                    return false;
                }
            }
        }

        private INenchoMeisaiIchiranToolbarModel _nenchoMeisaiIchiranToolbarModel;
        public INenchoMeisaiIchiranToolbarModel NenchoMeisaiIchiranToolbarModel
        {
            get { return _nenchoMeisaiIchiranToolbarModel; }
            set
            {
                if (this._nenchoMeisaiIchiranToolbarModel == value)
                {
                    return;
                }
                this._nenchoMeisaiIchiranToolbarModel = value;
                this.NotifyPropertyChanged(() => this.NenchoMeisaiIchiranToolbarModel);
            }
        }

        #endregion 年調一覧表画面





        #region 源泉徴収票画面

        public bool Is源泉徴収票画面
        {
            get
            {
                if (this.ViewName == "GensenChoshuhyoView")
                {
                    return true;
                }
                else
                {
                    //未定義の場合は、とりあえずはじきます。
                    return false;
                }
            }
        }

        private IGensenChoshuhyoToolbarModel _gensenChoshuhyoToolbarModel;
        public IGensenChoshuhyoToolbarModel GensenChoshuhyoToolbarModel
        {
            get { return _gensenChoshuhyoToolbarModel; }
            set
            {
                if(this._gensenChoshuhyoToolbarModel == value)
                {
                    return ;
                }
                this._gensenChoshuhyoToolbarModel = value;
                this.NotifyPropertyChanged(() => this.GensenChoshuhyoToolbarModel);
            }
        }

        /// <summary>
        /// EDataFile機能が有効かどうか
        /// </summary>
        private bool _isEnableEDataFileFunction = true;
        /// <summary>
        /// Starts as true and has a private setter; within this class it is set once, from the
        /// constructor, and is not re-evaluated afterwards.
        /// </summary>
        public bool IsEnableEDataFileFunction
        {
            get { return this._isEnableEDataFileFunction; }
            private set
            {
                if (this._isEnableEDataFileFunction != value)
                {
                    this._isEnableEDataFileFunction = value;
                    this.NotifyPropertyChanged(() => this.IsEnableEDataFileFunction);
                }
            }
        }

        /// <summary>
        /// EDataFile機能のEnabled値を設定
        /// </summary>
        private void DecideEDataFileFunctionEnabled()
        {
            // Stores the override's answer; because the setter checks for a change, no
            // notification is raised when the answer equals the starting value true.
            this.IsEnableEDataFileFunction = this.EDataFileExists();
        }

        /// <summary>
        /// EDataFile関連の機能が存在しているか
        /// </summary>
        protected virtual bool EDataFileExists()
        {
            // The base class reports the EData file functions as present; a derived class can
            // override this to turn them off, and the answer is read only during construction.
            return true;
        }

        #endregion 源泉徴収票画面

        #region 過不足税額一覧画面

        public bool Is過不足税額一覧画面
        {
            get
            {
                if (this.ViewName == "KafusokuZeigakuView")
                {
                    return true;
                }
                else
                {
                    //未定義の場合は、とりあえずはじきます。
                    return false;
                }
            }
        }

        private IKafusokuZeigakuToolbarModel _kafusokuZeigakuToolbarModel;
        public IKafusokuZeigakuToolbarModel KafusokuZeigakuToolbarModel
        {
            get { return _kafusokuZeigakuToolbarModel; }
            set
            {
                if(this._kafusokuZeigakuToolbarModel == value)
                {
                    return ;
                }
                this._kafusokuZeigakuToolbarModel = value;
                this.NotifyPropertyChanged(() => this.KafusokuZeigakuToolbarModel);
            }
        }

        #endregion 過不足税額一覧画面

        #region 金種表画面

        public bool Is金種表画面
        {
            get
            {
                if (this.ViewName == "KinsyuhyoView")
                {
                    return true;
                }
                else
                {
                    //未定義の場合は、とりあえずはじきます。
                    return false;
                }
            }
        }

        private IKinsyuhyoToolbarModel _kinsyuhyoToolbarModel;
        public IKinsyuhyoToolbarModel KinsyuhyoToolbarModel
        {
            get { return _kinsyuhyoToolbarModel; }
            set
            {
                if(this._kinsyuhyoToolbarModel == value)
                {
                    return ;
                }
                this._kinsyuhyoToolbarModel = value;
                this.NotifyPropertyChanged(() => this.KinsyuhyoToolbarModel);
            }
        }

        #endregion 金種表画面



        #region 総括表画面

        public bool Is総括表画面
        {
            get
            {
                if (this.ViewName == "SokatsuhyoView")
                {
                    return true;
                }
                else
                {
                    //未定義の場合は、とりあえずはじきます。
                    return false;
                }
            }
        }

        private ISokatsuhyoToolbarModel _sokatsuhyoToolbarModel;
        public ISokatsuhyoToolbarModel SokatsuhyoToolbarModel
        {
            get { return _sokatsuhyoToolbarModel; }
            set
            {
                if (this._sokatsuhyoToolbarModel == value)
                {
                    return;
                }
                this._sokatsuhyoToolbarModel = value;
                this.NotifyPropertyChanged(() => this.SokatsuhyoToolbarModel);
            }
        }

        #endregion 総括表画面



        #region 法定調書合計表
        
        public bool Is法定調書合計表画面
        {
            get
            {
                if (this.ViewName == "HouteiChoshoGokeihyoView")
                {
                    return true;
                }
                else
                {
                    //未定義の場合は、とりあえずはじきます。
                    return false;
                }
            }
        }

        private IHouteiChoshoGokeihyoToolbarModel _houteiChoshoGokeihyoToolbarModel;
        public IHouteiChoshoGokeihyoToolbarModel HouteiChoshoGokeihyoToolbarModel
        {
            get { return this._houteiChoshoGokeihyoToolbarModel; }
            set
            {
                if (this._houteiChoshoGokeihyoToolbarModel == value)
                {
                    return;
                }

                this._houteiChoshoGokeihyoToolbarModel = value;
                this.NotifyPropertyChanged(() => this.HouteiChoshoGokeihyoToolbarModel);
            }
        }
        #endregion

        #region 印刷



        /// <summary>
        /// 印刷ボタンを押された場合に、表示中の画面の帳票を印刷する
        /// </summary>
        public void DoPrint()
        {
            // Printing needs both a non-null reportName and enablePrint true, so any screen whose
            // branch leaves them unset prints nothing.
            string reportName = null;
            bool enablePrint = false;

            #region 源泉徴収画面系
            // Each flag tests a different ViewName, so at most one branch runs, and its toolbar
            // model supplies CanPrint and ReportName.
            if (this.Is源泉徴収票画面)
            {
                enablePrint = this.GensenChoshuhyoToolbarModel.CanPrint;
                reportName = this.GensenChoshuhyoToolbarModel.ReportName;
            }
            else if (this.Is閲覧系画面)
            {
                enablePrint = this.NenchoMeisaiKojinToolbarModel.CanPrint;
                reportName = this.NenchoMeisaiKojinToolbarModel.ReportName;
            }
            else if (this.Is過不足税額一覧画面)
            {
                enablePrint = this.KafusokuZeigakuToolbarModel.CanPrint;
                reportName = this.KafusokuZeigakuToolbarModel.ReportName;
            }
            else if (this.Is金種表画面)
            {
                enablePrint = this.KinsyuhyoToolbarModel.CanPrint;
                reportName = this.KinsyuhyoToolbarModel.ReportName;
            }
            #endregion
            #region 申告書入力系
            else if (this.Is申告書入力系画面)
            {
                //申告書入力画面では印刷しない
            }
            else if (this.Is総括表画面)
            {
                enablePrint = this.SokatsuhyoToolbarModel.CanPrint;
                reportName = this.SokatsuhyoToolbarModel.ReportName;
            }
            else if (this.Is年調一覧表画面)
            {
                enablePrint = this.NenchoMeisaiIchiranToolbarModel.CanPrint;
                reportName = this.NenchoMeisaiIchiranToolbarModel.ReportName;
            }
            else if (this.Is法定調書合計表画面)
            {
                enablePrint = this.HouteiChoshoGokeihyoToolbarModel.CanPrint;
                reportName = this.HouteiChoshoGokeihyoToolbarModel.ReportName;
            }
            #endregion


            // For example, ViewName FuyokojoView lands in the input-screen branch and leaves
            // reportName null, so no command runs. With KinsyuhyoView and a toolbar model whose
            // CanPrint is false the command is also skipped. An unknown name matches no branch and
            // prints nothing.
            if (reportName != null && enablePrint)
            {
                this._presenter.NenchoCommands.ShowPrintFormCommand.Execute(reportName);
            }
        }



        #endregion 印刷

        /// <summary>
        /// Maps the shown screen to a DispWindow value, checking screens in the same order as
        /// DoPrint.
        /// </summary>
        public DispWindow CurrentDispWindow
        {
            get
            {
                if (this.Is源泉徴収票画面)
                {
                    return DispWindow.GensenChoshu;
                }
                else if (this.Is閲覧系画面)
                {
                    return DispWindow.Etsuran;
                }
                else if (this.Is過不足税額一覧画面)
                {
                    return DispWindow.KafusokuZeigakuIchiran;
                }
                else if (this.Is金種表画面)
                {
                    return DispWindow.KinshuHyo;
                }
                else if (this.Is総括表画面)
                {
                    return DispWindow.SokatsuHyo;
                }
                else if (this.Is年調一覧表画面)
                {
                    return DispWindow.NenchoIchiranHyo;
                }
                else if (this.Is法定調書合計表画面)
                {
                    return DispWindow.HoteiChoshoGoukeiHyo;
                }

                // Reached by the five input screens, by any unknown name and by a null ViewName,
                // all of which count as ShinkokushoInput.
                return DispWindow.ShinkokushoInput;
            }
        }
    }
}
