using System.Configuration;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model
{
    /// <summary>
    /// アプリケーション全体で共有するモデル(ログイン情報とドライブのツリー)
    /// </summary>
    public class AppModel : PropertyChangedBase
    {
        /// <summary>
        /// 終了時の更新処理の選択
        /// </summary>
        public enum EndUpdate
        {
            /// <summary>通常</summary>
            Normal,
            /// <summary>シャットダウンを取りやめた</summary>
            CancelShutdown,
            /// <summary>セッション終了で、次回起動時に更新する</summary>
            StartupYDAAndEndSession,
            /// <summary>セッション終了の処理が済んだ</summary>
            CompleteEndSession,
        }

        /// <summary>設定ファイル(appSettings)のバッファ上限(MB)のキー</summary>
        public const string BINARY_BUFFER_LIMIT_KEY_NAME = "BinaryBufferLimitKeyName";

        /// <summary>バッファ上限の既定値(MB)</summary>
        private const long DEF_BINARY_BUFFER_LIMIT_MB = 3;

        /// <summary>唯一のインスタンス</summary>
        public static AppModel Instance { get; } = new AppModel();

        private LoginModel _login;
        private ObtatoDriveModel _obtatoDrive;

        /// <summary>ログイン情報(初めて使う時に作る)</summary>
        public LoginModel Login => _login ?? (_login = new LoginModel());

        /// <summary>ドライブのツリー(初めて使う時に作る)</summary>
        public ObtatoDriveModel ObtatoDrive => _obtatoDrive ?? (_obtatoDrive = new ObtatoDriveModel());

        /// <summary>
        /// このサイズ(バイト)を超えるファイルはストリームで送受信する。
        /// 設定ファイルのBinaryBufferLimitKeyName(MB)から読み、なければ3MB。
        /// </summary>
        public long BinaryBufferLimit { get; set; }

        /// <summary>ログインが取りやめられたか</summary>
        public bool IsLoginCanceled { get; set; }

        /// <summary>セルを編集中か</summary>
        public bool IsInEdit { get; set; }

        /// <summary>ドラッグ＆ドロップ中か</summary>
        public bool IsDrop { get; set; }

        /// <summary>Windowsのセッション終了(シャットダウン・ログオフ)で終わろうとしているか</summary>
        public bool IsEndSession { get; set; }

        /// <summary>終了時の更新処理の選択</summary>
        public EndUpdate EndUpdateSelect { get; set; }

        private AppModel()
        {
            long limitMByte;
            if (!long.TryParse(ConfigurationManager.AppSettings[BINARY_BUFFER_LIMIT_KEY_NAME], out limitMByte))
            {
                limitMByte = DEF_BINARY_BUFFER_LIMIT_MB;
            }
            BinaryBufferLimit = limitMByte * 1024 * 1024;
        }
    }
}
