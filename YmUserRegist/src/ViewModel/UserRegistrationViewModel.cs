using System;
using System.Windows;
using Obtato.UserRegistration.Common;
using Obtato.UserRegistration.Common.Communicate;
using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.Model;

namespace Obtato.UserRegistration.ViewModel
{
    /// <summary>
    /// ユーザー登録画面のビューモデル。ページを進める前にサーバーで入力をチェックし、確認ページから登録する。
    /// ページの移動は Next / Prev / Regist / RegistErr イベント（sender は移動先の RegState）で画面に伝える。
    /// NextCommand / PrevCommand / RegistCommand はページのボタンのコマンド。
    /// </summary>
    public class UserRegistrationViewModel : ViewModelBase
    {
        private RegState progress = RegState.Begin;
        private bool isExecRegist = true;

        public event EventHandler Next;
        public event EventHandler Prev;
        public event EventHandler Regist;
        public event EventHandler RegistErr;

        public UserRegistrationViewModel(string serial)
        {
            Input = new InputModel();
            Input.SerialNum.Input = serial;
            NextCommand = new DelegateCommand(NextCommand_Execute);
            PrevCommand = new DelegateCommand(PrevCommand_Execute);
            RegistCommand = new DelegateCommand(RegistCommand_Execute);
            LoginCommand = new DelegateCommand(LoginCommand_Execute);
        }

        /// <summary>入力内容</summary>
        public InputModel Input { get; private set; }

        /// <summary>画面のウィンドウハンドル（ログイン画面の親）</summary>
        public IntPtr Parent { get; set; }

        /// <summary>表示中のページ</summary>
        public RegState Progress
        {
            get { return progress; }
            private set
            {
                progress = value;
                OnPropertyChanged(() => Progress);
            }
        }

        /// <summary>通信していない（画面を閉じてよい）</summary>
        public bool IsExecRegist
        {
            get { return isExecRegist; }
            private set
            {
                isExecRegist = value;
                OnPropertyChanged(() => IsExecRegist);
            }
        }

        /// <summary>登録完了ページのURL（サーバーの応答）</summary>
        public string CompleteUri { get; private set; }

        public DelegateCommand NextCommand { get; private set; }
        public DelegateCommand PrevCommand { get; private set; }
        public DelegateCommand RegistCommand { get; private set; }
        public DelegateCommand LoginCommand { get; private set; }

        /// <summary>
        /// 入力ページではチェックのみで送り、このページに誤りがなければ次のページへ進む。
        /// </summary>
        private void NextCommand_Execute()
        {
            if (Progress >= RegState.Confirm)
            {
                return;
            }
            if (Progress != RegState.Begin)
            {
                var result = Send(RegisterFlag.Check);
                if (result.Status == Status.Error)
                {
                    ShowError(result.StatusType);
                    return;
                }
                Input.SetValiInfo(result, Progress);
                if (Input.IsValiControl == Progress)
                {
                    return;
                }
            }
            Progress = Progress + 1;
            Input.RefreshOptionalEnqueteList();
            Next?.Invoke(Progress, EventArgs.Empty);
        }

        private void PrevCommand_Execute()
        {
            if (Progress == RegState.Begin || Progress >= RegState.Complete)
            {
                return;
            }
            Progress = Progress - 1;
            Prev?.Invoke(Progress, EventArgs.Empty);
        }

        /// <summary>
        /// 確認ページから登録する。誤りがあればそのページへ戻す。
        /// </summary>
        private void RegistCommand_Execute()
        {
            var result = Send(RegisterFlag.CheckAndRegist);
            switch (result.Status)
            {
                case Status.Success:
                    CompleteUri = result.Url;
                    Progress = RegState.Complete;
                    Regist?.Invoke(Progress, EventArgs.Empty);
                    break;
                case Status.Warning:
                    Input.SetValiInfo(result, RegState.Confirm);
                    var back = Input.IsValiControl;
                    if (back < RegState.Confirm)
                    {
                        Progress = back;
                        RegistErr?.Invoke(Progress, EventArgs.Empty);
                    }
                    break;
                default:
                    ShowError(result.StatusType);
                    break;
            }
        }

        private void LoginCommand_Execute()
        {
            new MyPortalLoginBiz().Execute(Input.ObtatoId.Input, Input.Password.Input, false, Parent);
        }

        /// <summary>
        /// 公開鍵を取得し、入力内容を暗号化して送る。通信中は画面を閉じさせない。
        /// </summary>
        private UserRegistrationResultInfo Send(RegisterFlag flag)
        {
            IsExecRegist = false;
            try
            {
                var key = new GetPublicKeyBiz().Execute();
                if (key.Status != Status.Success)
                {
                    return new UserRegistrationResultInfo { Status = Status.Error, StatusType = key.StatusType };
                }
                return new UserRegistBiz().Execute((int)flag, Input, key.Modules, key.Exponent);
            }
            finally
            {
                IsExecRegist = true;
            }
        }

        private static void ShowError(StatusType type)
        {
            var message = type == StatusType.TimeOut || type == StatusType.NetWorkError
                ? Properties.Resources.MSG501_502
                : Properties.Resources.MSG503;
            MessageBox.Show(message, "ユーザー登録", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
