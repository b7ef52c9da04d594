/*
 * Filters a set of dropped paths down to those that exist as files, asking the user whether to
 * continue when any are missing. Execute runs the existence check first and only then builds
 * UploadFileList, which callers read afterwards.
 */
using System.Collections.Generic;
using System.IO;
using Obtato.Drive.Client.Common;

namespace Obtato.Drive.Client.Presentation.Command.Common
{
    /// <summary>
    /// ドラッグアップロードで使用するコマンド
    /// 存在するファイルだけをアップロード予定ファイル一覧に設定する。
    /// </summary>
    public class UploadEdit : CommandBase
    {
        private string[] _filePath;

        // アップロード予定ファイル一覧
        private List<string> _uploadFileList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">アップロード対象のファイルパス</param>
        public UploadEdit(string[] filePath)
        {
            _filePath = filePath;
        }

        /// <summary>
        /// アップロード予定ファイル一覧
        /// </summary>
        public List<string> UploadFileList
        {
            get
            {
                // Created on first access, so callers get an empty list even if Execute stopped
                // early or never ran.
                if (_uploadFileList == null)
                {
                    _uploadFileList = new List<string>();
                }

                return _uploadFileList;
            }
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="parameter">コマンドのパラメータ</param>
        public override void Execute(object parameter)
        {
            // ファイルチェックを行って存在しないファイルが存在してたら、
            // エラーメッセージを表示
            if (FileAssessmentCheck() == false)
            {
                // Answering No leaves UploadFileList untouched; any other answer keeps only the
                // files that exist.
                if (ObtatoMessages.Instance.ShowM027() == System.Windows.MessageBoxResult.No)
                {
                    return;
                }
            }

            // アップロード予定ファイル一覧
            SetUploadFileList();
        }

        /// <summary>
        /// ファイルチェック
        /// </summary>
        /// <returns>結果</returns>
        private bool FileAssessmentCheck()
        {
            foreach (string item in _filePath)
            {
                // File.Exists is also false for directories, so a dropped folder counts as
                // missing; an empty array passes the check.
                if (File.Exists(item) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// アップロード予定ファイル一覧を作成
        /// </summary>
        private void SetUploadFileList()
        {
            foreach (string item in _filePath)
            {
                // Each run appends matches in input order without clearing entries added earlier.
                if (File.Exists(item))
                {
                    UploadFileList.Add(item);
                }
            }
        }
    }
}
