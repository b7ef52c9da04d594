using System.Linq;
using Obtato.UserRegistration.Suggestion.Communicate;
using Obtato.UserRegistration.Suggestion.Mvvm;
using Obtato.UserRegistration.Suggestion.OpeLog;

namespace Obtato.UserRegistration.Suggestion.ViewModel
{
    /// <summary>
    /// ObtatoIDの新規登録画面。入力内容を公開鍵で暗号化して登録し、成功すればそのIDでログインする。
    /// </summary>
    class RegisterObtatoIDViewModel : ViewModelBase
    {
        private readonly MainWindowViewModel _parent;
        private string _message;

        public RegisterObtatoIDViewModel(MainWindowViewModel parent)
        {
            _parent = parent;
            UserLastName = new InputItem();
            UserFirstName = new InputItem();
            ObtatoID = new InputItem();
            Password = new InputItem();
            IsMailPermited = new CheckItem { IsChecked = true };
            RegisterCommand = new DelegateCommand(RegisterCommand_Execute);
        }

        public InputItem UserLastName { get; private set; }
        public InputItem UserFirstName { get; private set; }
        public InputItem ObtatoID { get; private set; }
        public InputItem Password { get; private set; }
        public CheckItem IsMailPermited { get; private set; }

        /// <summary>登録結果のメッセージ（成功時は空）</summary>
        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                NotifyPropertyChanged("Message");
            }
        }

        public DelegateCommand RegisterCommand { get; private set; }

        private void RegisterCommand_Execute()
        {
            LogOutputContents.Instance.Item.ClinkCount_RegisterButton++;
            _parent.IsWait = true;
            try
            {
                var key = new GetPublicKeyBiz().Execute();
                if (key.Status != Status.Success)
                {
                    Message = key.ErrorType.ToString();
                    return;
                }
                var result = new RegisterObtatoIDBiz().Execute(this, key.Modules, key.Exponent);
                if (result.Status != Status.Success)
                {
                    Message = result.ErrorFieldList != null && result.ErrorFieldList.Any()
                        ? string.Join("\n", result.ErrorFieldList.Select(e => e.ErrorMessage))
                        : result.Message ?? result.ErrorType.ToString();
                    return;
                }
                Message = string.Empty;
                if (new MyPortalLoginBiz().Execute(ObtatoID.Input, Password.Input, false, _parent.Parent))
                {
                    _parent.Parent.Close();
                }
            }
            finally
            {
                _parent.IsWait = false;
            }
        }

        /// <summary>入力項目</summary>
        internal class InputItem : ViewModelBase
        {
            private string _input;

            public string Input
            {
                get { return _input; }
                set
                {
                    _input = value;
                    NotifyPropertyChanged("Input");
                }
            }
        }

        /// <summary>チェック項目</summary>
        internal class CheckItem : ViewModelBase
        {
            private bool? _isChecked;

            public bool? IsChecked
            {
                get { return _isChecked; }
                set
                {
                    _isChecked = value;
                    NotifyPropertyChanged("IsChecked");
                }
            }
        }
    }
}
