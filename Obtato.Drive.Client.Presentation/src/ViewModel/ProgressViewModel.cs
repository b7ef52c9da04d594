/*
 * Holds the text shown in a progress display, plus the file and operation it concerns and an
 * assignable cancel command. The three text properties raise change notifications, while FileInfo,
 * Operation and CancelCommand do not, so a bound view picks up only the text changes. The model
 * has no logic of its own to set up.
 */
using System.IO;
using System.Windows.Controls;

using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    public class ProgressViewModel : ViewModelBase
    {
        /// <summary>
        /// エクスプローラ画面の項目の同期で使うファイル情報
        /// </summary>
        public FileInfoBaseModel FileInfo;

        /// <summary>
        /// 作業種類(モデル層の共通クエリの引数と同じ値)
        /// </summary>
        public OperationType Operation;

        /// <summary>
        /// ステータス情報
        /// </summary>
        public string StatusInfo
        {
            get { return _statusInfo; }
            // The notification is raised only when the value actually changes, so setting the same
            // text again causes no refresh.
            set
            {
                if (_statusInfo != value)
                {
                    _statusInfo = value;
                    NotifyPropertyChanged(() => StatusInfo);
                }
            }
        }

        /// <summary>
        /// 作業種類(ステータス情報が表示されるまでの間の表示)
        /// </summary>
        public string OperationInfo
        {
            get { return _operationInfo; }
            set
            {
                if (_operationInfo != value)
                {
                    _operationInfo = value;
                    NotifyPropertyChanged(() => OperationInfo);
                }
            }
        }

        /// <summary>
        /// 進捗情報
        /// </summary>
        public string ProgressInfo
        {
            get { return _progressInfo; }
            set
            {
                if (_progressInfo != value)
                {
                    _progressInfo = value;
                    NotifyPropertyChanged(() => ProgressInfo);
                }
            }
        }

        /// <summary>
        /// キャンセルコマンド
        /// </summary>
        public System.Windows.Input.ICommand CancelCommand { get; set; }

        /// <summary>
        /// These back the three notifying text properties.
        /// </summary>
        private string _statusInfo;
        private string _operationInfo;
        private string _progressInfo;

        /// <summary>
        /// Has no setup of its own, because all values are assigned from outside.
        /// </summary>
        protected override void Initialize()
        {
        }
    }
}
