using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoMainFrameView.Models
{
    /// <summary>
    /// State of the year-end main screen: which of the guide, the guide's explanation page and the
    /// employee picker are shown, the title lines and the status bar texts.
    /// </summary>
    public class NenchoMainFrameViewModel : NotifyPropertyChangedObject
    {
        private string _viewName = string.Empty;
        private string _naviTitleStr = string.Empty;
        private string _employeeFullName = string.Empty;
        private bool _isNaviVisible = true;
        private bool _isNaviDetailVisible;
        private bool _isEmployeeSelectorVisible = true;
        private bool _isExpandButtonVisible = true;
        private string _statusBarItemLeft = string.Empty;
        private string _statusBarItemCenter = string.Empty;
        private string _statusBarItemRight = string.Empty;

        /// <summary>Title of the input screen shown (ViewNames' Japanese name).</summary>
        public string ViewName
        {
            get { return _viewName; }
            set { _viewName = value; NotifyPropertyChanged(() => ViewName); }
        }

        /// <summary>Title of the guide page shown.</summary>
        public string NaviTitleStr
        {
            get { return _naviTitleStr; }
            set { _naviTitleStr = value; NotifyPropertyChanged(() => NaviTitleStr); }
        }

        /// <summary>Name of the employee shown on the input screen.</summary>
        public string EmployeeFullName
        {
            get { return _employeeFullName; }
            set { _employeeFullName = value; NotifyPropertyChanged(() => EmployeeFullName); }
        }

        /// <summary>Whether the main screen has been shown once.</summary>
        public bool IsNenchoDisplayed { get; set; }

        /// <summary>Whether the guide column is open.</summary>
        public bool IsNaviVisible
        {
            get { return _isNaviVisible; }
            set { _isNaviVisible = value; NotifyPropertyChanged(() => IsNaviVisible); }
        }

        /// <summary>Whether the guide's explanation page covers the input screen.</summary>
        public bool IsNaviDetailVisible
        {
            get { return _isNaviDetailVisible; }
            set { _isNaviDetailVisible = value; NotifyPropertyChanged(() => IsNaviDetailVisible); }
        }

        /// <summary>Whether the employee picker column is open.</summary>
        public bool IsEmployeeSelectorVisible
        {
            get { return _isEmployeeSelectorVisible; }
            set { _isEmployeeSelectorVisible = value; NotifyPropertyChanged(() => IsEmployeeSelectorVisible); }
        }

        /// <summary>True while the input screen has its normal size (the expand button shows);
        /// false while it is maximised (the restore button shows).</summary>
        public bool IsExpandButtonVisible
        {
            get { return _isExpandButtonVisible; }
            set { _isExpandButtonVisible = value; NotifyPropertyChanged(() => IsExpandButtonVisible); }
        }

        public string StatusBarItemLeft { get { return _statusBarItemLeft; } }
        public string StatusBarItemCenter { get { return _statusBarItemCenter; } }
        public string StatusBarItemRight { get { return _statusBarItemRight; } }

        public void SetStatusBarItemLeft(string text)
        {
            _statusBarItemLeft = text;
            NotifyPropertyChanged(() => StatusBarItemLeft);
        }

        public void SetStatusBarItemCenter(string text)
        {
            _statusBarItemCenter = text;
            NotifyPropertyChanged(() => StatusBarItemCenter);
        }

        public void SetStatusBarItemRight(string text)
        {
            _statusBarItemRight = text;
            NotifyPropertyChanged(() => StatusBarItemRight);
        }
    }
}
