/*
 * Describes one report's print frame window: its report name, whether the print settings and
 * employee selection panes are shown, and the window's size, position and state. The parameterless
 * constructor chains to the main one with an empty name, which becomes "temp", and all the other
 * defaults.
 */
namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Config
{
    public class PrintFramePageConfig
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PrintFramePageConfig() : this(string.Empty)
        {
        }

        /// <summary>
        /// 帳票名を指定し初期化する
        /// </summary>
        /// <param name="printReportName">帳票名</param>
        public PrintFramePageConfig(string printReportName
            , bool isPrintSettingDisplayed = true, bool isEmployeeSelectionDisplayed = true
            , double windowHeight = 736, double windowWidth = 1024, double windowXPosition = 0, double windowYPosition = 0
            , byte windowState = 0)
        {
            // Null and empty names both fall back to "temp", so PrintReportName is never null or
            // empty right after construction, though the setter can still change it.
            if (string.IsNullOrEmpty(printReportName))
            {
                PrintReportName = "temp";
            }
            else
            {
                PrintReportName = printReportName;
            }
            IsPrintSettingDisplayed = isPrintSettingDisplayed;
            IsEmployeeSelectionDisplayed = isEmployeeSelectionDisplayed;
            // The defaults give a 1024 by 736 window at position 0,0 with state 0; every value is
            // stored as given, with no range checks.
            WindowHeight = windowHeight;
            WindowWidth = windowWidth;
            WindowXPosition = windowXPosition;
            WindowYPosition = windowYPosition;
            WindowState = windowState;
        }

        /// <summary>
        /// 帳票名を保持する
        /// </summary>
        public string PrintReportName { get; set; }

        /// <summary>
        /// 印刷設定を表示するかどうか
        /// </summary>
        public bool IsPrintSettingDisplayed { get; set; }

        /// <summary>
        /// 対象者選択を表示するかどうか
        /// </summary>
        public bool IsEmployeeSelectionDisplayed { get; set; }

        /// <summary>
        /// ウィンドウの高さを保持する
        /// </summary>
        public double WindowHeight { get; set; }

        /// <summary>
        /// ウィンドウの幅を保持する
        /// </summary>
        public double WindowWidth { get; set; }

        /// <summary>
        /// ウィンドウのX位置を保持する
        /// </summary>
        public double WindowXPosition { get; set; }

        /// <summary>
        /// ウィンドウのY位置を保持する
        /// </summary>
        public double WindowYPosition { get; set; }

        /// <summary>
        /// ウィンドウの状態を保持する
        /// </summary>
        public byte WindowState { get; set; }
    }
}
