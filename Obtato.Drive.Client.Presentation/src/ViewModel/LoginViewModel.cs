/*
 * Loads the user data file when the view model is initialized and exposes it through a
 * change-notifying property for the login view. It also holds a flag that the caller fixes at
 * construction. Initialize runs GetLoginInfo, which loads the file and normalizes its dummy
 * password; any failure there becomes message M001 plus a FatalErrorException.
 */
using System;
using Obtato.Drive.Client.Presentation.Entity.File;

using static Obtato.Drive.Client.Presentation.Command.AutoLogin;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary> ログイン画面のViewModel。 </summary>
    public class LoginViewModel : ViewModelBase
    {
        #region メンバー変数

        /// <summary>
        /// YDUser.Datの内容およびパスワードの手動入力結果
        /// </summary>
        private YDUserFile _yDUserFile;

        /// <summary>
        /// データ送信！時のパスワード入力の要否
        /// </summary>
        private bool _isNeedInputPasswordWithDataSend;

        #endregion

        /// <summary> ログイン処理の結果 </summary>
        public Status Result { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoginViewModel()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoginViewModel(bool isNeedShowLoginView)
        {
            // The constructor argument is stored unchanged, and because the setter is private this
            // is the only place the flag is set.
            IsNeedInputPasswordWithDataSend = isNeedShowLoginView;
        }

        #region プロパティ

        /// <summary>
        /// YDUser.Datファイルの内容
        /// </summary>
        public YDUserFile YDUserFile
        {
            get
            {
                return _yDUserFile;
            }
            set
            {
                // Returning early on an equal value keeps bindings from getting a change
                // notification when nothing changed.
                if (_yDUserFile == value)
                {
                    return;
                }
                _yDUserFile = value;
                NotifyPropertyChanged(() => YDUserFile);
            }
        }

        /// <summary>
        /// データ送信！時のパスワード入力の要不要判定
        /// </summary>
        public bool IsNeedInputPasswordWithDataSend
        {
            get { return _isNeedInputPasswordWithDataSend; }
            private set { _isNeedInputPasswordWithDataSend = value; }
        }

        #endregion

        protected override void Initialize()
        {
            GetLoginInfo();
        }

        /// <summary>
        /// YDUser.Datから値を取得する
        /// </summary>
        private void GetLoginInfo()
        {
            try
            {
                // Assigning through the property rather than the field raises the notification so
                // a bound view sees the loaded data; if the load returns null, the next call
                // throws NullReferenceException, which the catch below also turns into the fatal
                // error.
                YDUserFile = YDUserFile.LoadAndReinitializeFile();
                YDUserFile.NormarizationDummyPassword();
            }
            catch (Exception ex)
            {
                // エラーメッセージ
                ObtatoMessages.Instance.ShowM001();
                // 異常終了させます。
                throw new Common.FatalErrorException("YDUser.Datの再作成に失敗しました。", ex);
            }
        }

    }
}
