using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View.Controls
{
    /// <summary>
    /// What the PCdesk progress dialog shows: its title, the step and count lines and the warning.
    /// </summary>
    public class PCdeskProgressViewModel : NotifyPropertyChangedObject
    {
        private string _title;
        private string _message1;
        private string _message2;
        private string _warningLabel;
        private bool _isVisibleText;

        public string Title
        {
            get { return _title; }
            set { _title = value; NotifyPropertyChanged(() => Title); }
        }

        public string Message1
        {
            get { return _message1; }
            set { _message1 = value; NotifyPropertyChanged(() => Message1); }
        }

        public string Message2
        {
            get { return _message2; }
            set { _message2 = value; NotifyPropertyChanged(() => Message2); }
        }

        public string WarningLabel
        {
            get { return _warningLabel; }
            set { _warningLabel = value; NotifyPropertyChanged(() => WarningLabel); }
        }

        public bool IsVisibleText
        {
            get { return _isVisibleText; }
            set { _isVisibleText = value; NotifyPropertyChanged(() => IsVisibleText); }
        }
    }
}
