/*
 * Common state for the payroll printers: report name, writer, owner window, save callback and the
 * Unity container, all set together by Initialize. Subclasses supply TotalPrintCount, and
 * CheckIsSucccess compares a finished print count against it.
 */
namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers
{
    using Microsoft.Practices.Unity;
    using Obtato.CommonApp.Print.OutputDevice;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
    using System;
    using System.Windows;

    public abstract class KyuyoPrinterBase
    {
        protected string _chohyoName;

        private IWriter _writer;

        private Action _saveCommonSetting;

        private Window _dialogOwnerWindow;

        protected IUnityContainer _container;

        protected bool isUpdatingGridEvent;

        protected bool doJobSeparation = true;

        protected abstract int TotalPrintCount { get; }

        public bool DoJobSeparation
        {
            get { return doJobSeparation; }
            set { doJobSeparation = value; }
        }

        public bool IsUpdatingGridEvent
        {
            get { return isUpdatingGridEvent; }
        }

        public KyuyoPrinterBase()
        {
        }

        /// <summary>
        /// Stores the container first because a subclass's TotalPrintCount may read models through
        /// it.
        /// </summary>
        public int GetTotalPrintCount(IUnityContainer container)
        {
            _container = container;
            return TotalPrintCount;
        }

        /// <summary>
        /// 設定値セット
        /// </summary>
        public void Initialize(string chohyoName, IWriter writer, Window dialogOwnerWindow, Action saveCommonSetting, IUnityContainer container)
        {
            _chohyoName = chohyoName;
            _writer = writer;
            _dialogOwnerWindow = dialogOwnerWindow;
            _saveCommonSetting = saveCommonSetting;
            _container = container;
        }

        public void SetChohyoName(string chohyoName)
        {
            _chohyoName = chohyoName;
        }

        /// <summary>
        /// True when every expected print was made, or when a single print counts as the whole job
        /// because job separation is off or test mode is on. For example, a total of 5 with
        /// separation off and printCount 1 gives true; with separation on and test mode off it
        /// gives false.
        /// </summary>
        private bool CheckIsSucccess(int printCount)
        {
            if (this.TotalPrintCount == printCount)
                return true;

            if (doJobSeparation == false && printCount == 1)
                return true;

            if (_container.GetPrintViewModel().IsTestMode && printCount == 1)
                return true;

            return false;
        }
    }
}
