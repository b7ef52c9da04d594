/*
 * View model for a text input dialog. It holds the caption, message, maximum length, an optional
 * check function and the folder the input relates to. OKCommand is enabled only while InputText is
 * non-empty, and its execute handler is empty. InputCheck applies the check function only when it
 * is called, and it validates whichever text and folder are passed to it.
 */
using System;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// 文字列入力ボックスビューモデル
    /// </summary>
    internal class InputBoxViewModel : ViewModelBase
    {
        /// <summary>
        /// 入力文字のテキスト
        /// </summary>
        private string _inputText;

        /// <summary>
        /// ポップアップのタイトル
        /// </summary>
        public string Caption { get; private set; }

        /// <summary>
        /// ポップアップのメッセージ
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// 入力文字列のチェック関数
        /// </summary>
        public Func<string, FileInfoBaseModel, bool> FuncCheck { get; private set; }

        /// <summary>
        /// 入力文字列の最大文字数
        /// </summary>
        public int MaxLength { get; private set; }

        /// <summary>
        /// テキストボックスに入力されたテキスト
        /// </summary>
        public string InputText
        {
            get
            {
                return this._inputText;
            }

            set
            {
                // String != is ordinal, so a change in letter case alone still raises
                // PropertyChanged.
                if (this._inputText != value)
                {
                    this._inputText = value;
                    this.NotifyPropertyChanged(() => this.InputText);
                }
            }
        }

        /// <summary>
        /// 入力元フォルダ
        /// </summary>
        public FileInfoBaseModel ParentFolder { get; set; }

        /// <summary>
        /// OKボタン
        /// </summary>
        public DelegateCommand<object> OKCommand { get; private set; }

        /// <summary>
        /// Nothing to set up here; all state comes from the constructor.
        /// </summary>
        protected override void Initialize()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputBoxViewModel()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="caption">ポップアップのタイトル</param>
        /// <param name="message">ポップアップのメッセージ</param>
        /// <param name="maxlength">最大入力文字数</param>
        /// <param name="funcCheck">入力時チェック関数</param>
        /// <param name="parent">入力元フォルダ</param>
        public InputBoxViewModel(string caption, string message, int maxlength, Func<string, FileInfoBaseModel, bool> funcCheck, FileInfoBaseModel parent)
        {
            // The parameterless constructor leaves OKCommand, FuncCheck and the texts null. Only
            // this constructor yields a usable OK command.
            this.Caption = caption;
            this.Message = message;
            this.ParentFolder = parent;
            this.MaxLength = maxlength;
            this.FuncCheck = funcCheck;
            // CanOKCommandExecute is the enable predicate, which ties the OK button to InputText.
            this.OKCommand = new DelegateCommand<object>(this.OKCommandExecute, this.CanOKCommandExecute);
        }

        /// <summary>
        /// 入力されたテキストに対するチェック
        /// </summary>
        /// <param name="check">チェック対象文字列</param>
        /// <param name="parent">チェック対象フォルダ</param>
        /// <returns>チェック結果</returns>
        public bool InputCheck(string check, FileInfoBaseModel parent)
        {
            // Without a check function, every input passes, including empty text.
            if (this.FuncCheck == null)
            {
                return true;
            }

            // The arguments are checked, not InputText and ParentFolder, so the caller decides
            // what is validated.
            return this.FuncCheck(check, parent);
        }

        /// <summary>
        /// OKボタンクリック時の処理
        /// </summary>
        /// <param name="obj">任意のオブジェクト</param>
        private void OKCommandExecute(object obj)
        {
        }

        /// <summary>
        /// 名前変更が可能か
        /// </summary>
        /// <param name="arg">任意のオブジェクト</param>
        /// <returns>結果</returns>
        private bool CanOKCommandExecute(object arg)
        {
            // Null and empty text disable OK, while text made only of spaces enables it.
            return !string.IsNullOrEmpty(this.InputText);
        }
    }
}
