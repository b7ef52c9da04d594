/*
 * Opens topics in a help file through the Windows Forms help API. A single lazily created instance
 * owns a hidden Control that serves as the parent for every help call. Overloads taking a numeric
 * ID turn it into a decimal string. Overloads without a path use payroll.chm beside the executing
 * assembly. Every overload ends in the two-string ShowHelp.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility
{
    /// <summary>
    /// ヘルプ表示を操作するクラス
    /// </summary>
    public sealed class HelpManager
    {
        #region メンバ変数
        /// <summary>
        /// クラスのインスタンス
        /// </summary>
        private static HelpManager instance = null;
        /// <summary>
        /// デフォルトのヘルプファイルパス
        /// </summary>
        private static readonly string defaultHelpUrl = GetCurrentPath("payroll.chm");

        // ヘルプの親となるコントロール
        private System.Windows.Forms.Control helpParent;
        #endregion

        #region プロパティ
        /// <summary>
        /// クラスのインスタンスを取得します。
        /// </summary>
        public static HelpManager Instance
        {
            get
            {
                // Creates the instance on first access and returns that same object on later
                // calls.
                return instance ?? (instance = new HelpManager());
            }
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 指定したファイル名を引数とし、現在実行中のアセンブリが置かれたパスとファイル名を結合したパスを返す
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>ファイル名に指定したファイル名を追加したフルパス</returns>
        private static string GetCurrentPath(string fileName)
        {
            // The first module's fully qualified name is the assembly file's path on disk, so its
            // folder is where the help file is looked for.
            string fullPath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
            string folderName = Path.GetDirectoryName(fullPath);
            return Path.Combine(folderName, fileName);
        }

        /// <summary>
        /// プライベートコンストラクタです。<br></br>
        /// </summary>
        private HelpManager()
        {
            // This control is never shown and is only passed as the owner to Help.ShowHelp.
            this.helpParent = new Control();
        }
        #endregion

        #region デストラクタ
        ~HelpManager()
        {
            this.helpParent.Dispose();
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// ヘルプID文字列を指定して、ヘルプを表示します。
        /// </summary>
        /// <param name="helpID">ヘルプID</param>
        public void ShowHelp(string helpID)
        {
            this.ShowHelp(HelpManager.defaultHelpUrl, helpID);
        }

        /// <summary>
        /// 指定したURLのヘルプファイルを表示します。
        /// </summary>
        /// <param name="helpUrl">ヘルプファイルのURL</param>
        /// <param name="helpID">ヘルプID</param>
        public void ShowHelp(string helpUrl, string helpID)
        {
            // With TopicId navigation, helpID is used as the topic identifier inside the help
            // file.
            System.Windows.Forms.Help.ShowHelp(this.helpParent, helpUrl, HelpNavigator.TopicId, helpID);
        }

        /// <summary>
        /// ヘルプIDを指定して、ヘルプを表示します。
        /// </summary>
        /// <param name="helpIDNumber">ヘルプID</param>
        public void ShowHelp(ulong helpIDNumber)
        {
            // The "D" format gives digits only, e.g. 1024 becomes "1024", with no group
            // separators.
            this.ShowHelp(helpIDNumber.ToString("D"));
        }

        /// <summary>
        /// 指定したURLのヘルプファイルを表示します。
        /// </summary>
        /// <param name="helpUrl">ヘルプファイルのURL</param>
        /// <param name="helpIDNumber">ヘルプID</param>
        public void ShowHelp(string helpUrl, ulong helpIDNumber)
        {
            // Uses the same decimal formatting but keeps the caller's help file path.
            this.ShowHelp(helpUrl, helpIDNumber.ToString("D"));
        }
        #endregion
    }
}
