using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Config;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran
{
    /// <summary>
    /// 印刷ビューのモデル: the report, its model collection and the window layout kept in
    /// PayrollPrintFrameConfig.xml.
    /// </summary>
    public class PrintViewModel : NotifyPropertyChangedObject
    {
        private readonly IUnityContainer _container;
        private PayrollPrintFrameConfigManager _printFrameConfigManager;
        private bool _isTestMode;

        public PrintViewModel(IUnityContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// 帳票名; also the name the model collection is registered under.
        /// </summary>
        public string PrintReportName { get; private set; }

        public IModelCollectionForPrint ModelCollection { get; private set; }

        /// <summary>
        /// Takes the model collection of the report, reads its print settings and the window
        /// layout. The layout properties need this first.
        /// </summary>
        public void Initialize(string printReportName)
        {
            PrintReportName = printReportName;
            ModelCollection = _container.Resolve<IModelCollectionForPrint>(printReportName);
            ModelCollection.Initialize(this);
            ModelCollection.LoadPrintConfigFile();
            _printFrameConfigManager = new PayrollPrintFrameConfigManager(printReportName, ModelCollection);
        }

        /// <summary>
        /// 各種設定一時保存でファイル存在チェック
        /// </summary>
        public bool ExistedConfig
        {
            get { return _printFrameConfigManager.ExistedConfig; }
        }

        /// <summary>
        /// 設定書き込み
        /// </summary>
        public void WriteConfig()
        {
            _printFrameConfigManager.Write();
        }

        public bool IsPrintSettingDisplayed
        {
            get { return _printFrameConfigManager.CurrentConfig.IsPrintSettingDisplayed; }
            set
            {
                if (_printFrameConfigManager.CurrentConfig.IsPrintSettingDisplayed != value)
                {
                    _printFrameConfigManager.CurrentConfig.IsPrintSettingDisplayed = value;
                    NotifyPropertyChanged(() => IsPrintSettingDisplayed);
                }
            }
        }

        public double WindowHeight
        {
            get { return _printFrameConfigManager.CurrentConfig.WindowHeight; }
            set { _printFrameConfigManager.CurrentConfig.WindowHeight = value; }
        }

        public double WindowWidth
        {
            get { return _printFrameConfigManager.CurrentConfig.WindowWidth; }
            set { _printFrameConfigManager.CurrentConfig.WindowWidth = value; }
        }

        public double WindowXPosition
        {
            get { return _printFrameConfigManager.CurrentConfig.WindowXPosition; }
            set { _printFrameConfigManager.CurrentConfig.WindowXPosition = value; }
        }

        public double WindowYPosition
        {
            get { return _printFrameConfigManager.CurrentConfig.WindowYPosition; }
            set { _printFrameConfigManager.CurrentConfig.WindowYPosition = value; }
        }

        /// <summary>
        /// Kept as a byte in the file.
        /// </summary>
        public WindowState WindowState
        {
            get { return (WindowState)_printFrameConfigManager.CurrentConfig.WindowState; }
            set { _printFrameConfigManager.CurrentConfig.WindowState = (byte)value; }
        }

        /// <summary>
        /// テスト印刷モード
        /// </summary>
        public bool IsTestMode
        {
            get { return _isTestMode; }
            set
            {
                if (value == _isTestMode) return;
                _isTestMode = value;
                NotifyPropertyChanged(() => IsTestMode);
            }
        }
    }
}
