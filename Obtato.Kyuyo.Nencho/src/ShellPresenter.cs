/*
 * Drives the year-end adjustment main window through event-aggregator subscriptions made in the
 * constructor. When the common master model arrives it is stored, the title is set, and the window
 * position, size and state are restored from an XML config file, which is created with defaults if
 * missing. Data changes and view changes recompute the title. A payroll-data closing event closes
 * every other window and then the view. PublishMainWindowClosingEvent publishes the main-window
 * closing event unless payroll closing is under way, and saves the window geometry back to the
 * same file.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.Util;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;
using Obtato.Kyuyo.Common;
using SystemIOFile = System.IO.File;
using SystemPath = System.IO.Path;
using SystemWindow = System.Windows.Window;
using SystemWindowState = System.Windows.WindowState;
using SystemWindowStartupLocation = System.Windows.WindowStartupLocation;
using SystemApplication = System.Windows.Application;
using SystemIOFileStream = System.IO.FileStream;
using SystemIOFileMode = System.IO.FileMode;
using SystemIOStream = System.IO.Stream;
using SystemIODirectory = System.IO.Directory;

namespace Obtato.Kyuyo.Nencho
{
    /// <summary>
    /// 年調メインフォームのPresenterクラス。
    /// </summary>
    public class ShellPresenter
    {
        /// <summary>
        /// Injected through the constructor and exposed read-only through Container.
        /// </summary>
        private IUnityContainer _container;
        
        /// <summary>
        /// Unityのコンテナ。
        /// </summary>
        public IUnityContainer Container
        {
            get { return _container; }
        }

        /// <summary>
        /// イベント集約クラス
        /// </summary>
        public IEventAggregator EventAggregator { get; set; }
        
        /// <summary>
        /// Null until CommonMasterModelInitializedEvent arrives; SetTitle returns early until then.
        /// </summary>
        private CommonMasterModel _commonMasterModel;

        private string _viewName;

        /// <summary>
        /// View
        /// </summary>
        public IShellView View { get; set; }

        /// <summary>
        /// Guarded by _syncObj through IsPayrollDataClosing, since event handlers may run on other
        /// threads.
        /// </summary>
        private bool _isPayrollDataClosing;

        /// <summary>
        /// 給与データ終了中かどうか
        /// </summary>
        public bool IsPayrollDataClosing
        {
            get
            {
                lock (_syncObj)
                {
                    return _isPayrollDataClosing;
                }
            }
            private set
            {
                lock (_syncObj)
                {
                    _isPayrollDataClosing = value;
                }
            }
        }

        // 資源共有のためのオブジェクト(locker)
        private object _syncObj = new object();

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="container">IoC コンテナ。</param>
        /// <param name="eventAggregator">イベント集約。</param>
        public ShellPresenter(IUnityContainer container, IEventAggregator eventAggregator)
        {
            // Subscriptions are made here, so handlers can fire as soon as the presenter is
            // constructed; View must be assigned before the first event that touches it.
            _container = container;
            EventAggregator = eventAggregator;
            this.EventAggregator.GetEvent<CommonMasterModelInitializedEvent>().Subscribe(CommonMasterModelInitializedEventHandler);
            this.EventAggregator.GetEvent<PayrollDataClosingEvent>().Subscribe(PayrollDataClosingEventHandler);
            this.EventAggregator.GetEvent<DataModifiedEvent>().Subscribe(DataModifiedEventHandler);
            this.EventAggregator.GetEvent<ChangeViewEvent<string>>().Subscribe(SetViewName);
        }
        /// <summary>
        /// 共通マスタモデル初期化済イベントハンドラ
        /// </summary>
        private void CommonMasterModelInitializedEventHandler(CommonMasterModel commonMasterModel)
        {
            this._commonMasterModel = commonMasterModel;
            this.SetTitle();
            // Geometry is restored only here, after the model exists, not at construction.
            this.SetWindowStateFromConfigFile();
        }

        /// <summary>
        /// 2011 年以前の動作をさせるかどうかを返す
        /// </summary>
        private bool DoBehaveAs2011Version()
        {
            // Needs _commonMasterModel set; for example NenchoYear 2011 gives true and 2012 gives
            // false.
            if( _commonMasterModel.NenchoYear <= 2011 ) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// タイトルテキストを設定する。
        /// </summary>
        private void SetTitle()
        {
            if (this._commonMasterModel == null) return;
            string tyousei;
            // The preparation view (NenchoNavi_NenchoJunbi) shows the plain title. Other kinds append
            // the supported year, in Japanese era form when the payment rule's date display is 和暦
            // and as Western digits otherwise.
            if(_commonMasterModel.NenchoViewKind == NenchoViewKind.NenchoNavi_NenchoJunbi )
                tyousei = "年末調整";
            else {
                string 教育訓練給付金対応年度;
                // With 和暦 date display the supported year is converted by ConvertJapaneseCalendar;
                // otherwise a year of, say, 2015 yields "年末調整  -  2015年分対応版".
                if( _commonMasterModel.PaymentRule.日付の表示形式 == Obtato.Kyuyo.DataContract.CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.和暦 )
                    教育訓練給付金対応年度 = CommonBizLogic.ConvertJapaneseCalendar(
                        Obtato.Kyuyo.Nencho.BizService.PresentationCommon.ModuleInfo.対応年調年度
                        );
                else
                    教育訓練給付金対応年度 = Obtato.Kyuyo.Nencho.BizService.PresentationCommon.ModuleInfo.対応年調年度.ToString();
                
                tyousei = string.Format("年末調整  -  {0}年分対応版", 教育訓練給付金対応年度);
            }
            View.Title = tyousei;
        }

        private void PayrollDataClosingEventHandler(int dumy)
        {
            Logger.Instance.Debug("enter");

            // Every window except the main view is closed first, so none stays open after the view
            // closes.
            foreach (SystemWindow window in SystemApplication.Current.Windows)
            {
                if (window != View)
                    window.Close();
            }

            // The flag is set before View.Close, so PublishMainWindowClosingEvent, if reached
            // during this close, skips publishing MainWindowClosingEvent.
            this.IsPayrollDataClosing = true;

            this.View.Close();

            Logger.Instance.Debug("exit");
        }

        internal void PublishMainWindowClosingEvent()
        {
            if (!IsPayrollDataClosing)
            {
                this.EventAggregator.GetEvent<MainWindowClosingEvent>().Publish(0);
            }

            // A minimized window is restored first, so the saved WindowState is Normal rather than
            // Minimized.
            if (this.View.WindowState == SystemWindowState.Minimized)
                this.View.WindowState = SystemWindowState.Normal;

            // Geometry is saved only while the view is visible.
            if (this.View.IsVisible)
            {
                SaveWindowStateToConfigFile();
            }
        }
       
        /// <summary>
        /// データ変更イベントのハンドラ
        /// </summary>
        /// <param name="args">年調モデルのデータ変更引数</param>
        private void DataModifiedEventHandler(DataModifiedEventArgs args)
        {
            // The title depends on the model's view kind and date display, so it is rebuilt after
            // any data change.
            this.SetTitle();
        }

        private void SetViewName( ChangeViewEventArg<string> arg )
        {
            // The view name is stored but the title is rebuilt from the model only.
            _viewName = arg.PresenterArg;
            SetTitle();
        }

        private void SetWindowStateFromConfigFile()
        {
            try
            {
                // Both reading and saving use this same resolved path.
                var path = GetConfigFilePath(MainFrameConfig.ConfigFilePath);
                if (!SystemIOFile.Exists(path))
                {
                    CreateConfigFile(path);
                }
                
                // FileMode.Open fails if the file vanished after the existence check; the catch
                // below logs this, and the window keeps its defaults.
                using (var readFs = new SystemIOFileStream(path, SystemIOFileMode.Open))
                {
                    
                    var readSerializer = new XmlSerializer(typeof(MainFrameConfig));
                    // ファイルを読み込みデシリアライズする
                    MainFrameConfig deserializeConfig = readSerializer.Deserialize(readFs) as MainFrameConfig;
                    if (deserializeConfig != null)
                    {
                        View.WindowStartupLocation = SystemWindowStartupLocation.Manual;
                        View.WindowState = deserializeConfig.WindowState;
                        // Negative coordinates are clamped to 0, for example X -8 becomes Left 0;
                        // width and height are applied unchanged.
                        View.Left = deserializeConfig.WindowXPosition >= 0 ? deserializeConfig.WindowXPosition : 0;
                        View.Top = deserializeConfig.WindowYPosition >= 0 ? deserializeConfig.WindowYPosition : 0;
                        View.Width = deserializeConfig.WindowWidth;
                        View.Height = deserializeConfig.WindowHeight;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or applying the file is logged at Fatal level and not
                // rethrown.
                Logger.Instance.Fatal("MainFrameConfigの読み込み失敗", ex);
            }
        }
        
        private string GetConfigFilePath(string configFileName)
        {
            // The setting folder name and file name are joined as plain strings before
            // CreateConfigPath resolves the full path.
            return Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config.ConfigCommon.CreateConfigPath(
                NenchoAppSettings.SettingFolderName + configFileName);
        }

        /// <summary>
        /// 設定ファイルの作成
        /// </summary>
        /// <param name="path">作成する設定ファイルのパス</param>
        private void CreateConfigFile(string path)
        {
            // Directory creation sits outside the try, so its exceptions reach the calling method,
            // where they are caught and logged.
            var folder = SystemPath.GetDirectoryName(path);
            if (!SystemIODirectory.Exists(folder))
            {
                SystemIODirectory.CreateDirectory(folder);
            }
            try
            {
                // CreateNew throws if the file already exists, so an existing config is never
                // overwritten here.
                using (var createFs = new SystemIOFileStream(path, SystemIOFileMode.CreateNew))
                {
                    var serializer = new XmlSerializer(typeof(MainFrameConfig));
                    // Writes a default MainFrameConfig, which the read path then deserializes.
                    serializer.Serialize(createFs, new MainFrameConfig());
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Fatal("MainFrameConfigの書き込み失敗", ex);
            }
        }

        /// <summary>
        /// ウインドウの状態を設定ファイルに保存する
        /// </summary>
        private void SaveWindowStateToConfigFile()
        {
            try
            {
                // The View's current position, size and state are captured before any file access.
                MainFrameConfig saveConfig = new MainFrameConfig(View.Left, View.Top, View.Height, View.Width,
                    View.WindowState);

                var path = GetConfigFilePath(MainFrameConfig.ConfigFilePath);
                if (!SystemIOFile.Exists(path))
                {
                    CreateConfigFile(path);
                }

                // FileMode.Create truncates the file, so the saved config fully replaces the
                // previous contents.
                using (var saveFs = new SystemIOFileStream(path, SystemIOFileMode.Create))
                {
                    var serializer = new XmlSerializer(typeof(MainFrameConfig));
                    serializer.Serialize(saveFs, saveConfig);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Fatal("MainFrameConfigの書き込み失敗", ex);
            }
        }
    }
}
