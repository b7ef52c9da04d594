/*
 * Holds the main window's state, position and size as a plain settings object. The default
 * constructor centres a 1024×700 normal window in the primary screen's working area, and the
 * second constructor takes every value as given.
 */
using System.Windows;
using System.Windows.Forms;
using System.Xml.Serialization;
using log4net;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.Dialogs;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View;
using Obtato.Kyuyo.Nencho.ModuleInitializer;

namespace Obtato.Kyuyo.Nencho
{
    /// <summary>
    /// メインフレームの大きさと位置を一時保存するクラス
    /// </summary>
    public class MainFrameConfig
    {
        /// <summary>
        /// ウィンドウの状態
        /// </summary>
        public WindowState WindowState { get; set; }
        /// <summary>
        /// ウィンドウY位置
        /// </summary>
        public double WindowYPosition { get; set; }
        /// <summary>
        /// ウィンドウX位置
        /// </summary>
        public double WindowXPosition { get; set; }
        /// <summary>
        /// ウィンドウの幅
        /// </summary>
        public double WindowWidth { get; set; }
        /// <summary>
        /// ウィンドウの高さ
        /// </summary>
        public double WindowHeight { get; set; }
        /// <summary>
        /// ファイルパス
        /// </summary>
        public static readonly string ConfigFilePath = "MainFrameConfig.xml";
        /// <summary>
        /// 初期化処理を行うコンストラクタ
        /// </summary>
        public MainFrameConfig()
        {
            // The offset arithmetic is integer division on the working-area size before it widens
            // to double. For a 1920×1040 area at (0,0) this gives X = (1920 − 1024) / 2 = 448 and
            // Y = (1040 − 700) / 2 = 170. An odd difference is truncated, and an area narrower
            // than 1024 makes X fall left of the area's edge.
            this.WindowXPosition = Screen.PrimaryScreen.WorkingArea.Left + (Screen.PrimaryScreen.WorkingArea.Width - 1024) / 2;
            this.WindowYPosition = Screen.PrimaryScreen.WorkingArea.Top + (Screen.PrimaryScreen.WorkingArea.Height - 700) / 2;

            this.WindowHeight = 700;
            this.WindowWidth = 1024;
            this.WindowState = WindowState.Normal;

        }
        /// <summary>
        /// 値を直接入れあるコンストラクタ
        /// </summary>
        public MainFrameConfig(double posX, double posY, double height, double width, WindowState state)
        {
            // The parameters run posX, posY, height, width, so height comes before width, unlike
            // the 1024×700 order used above; callers must pass them in that order.
            this.WindowXPosition = posX;
            this.WindowYPosition = posY;
            this.WindowHeight = height;
            this.WindowWidth = width;
            this.WindowState = state;
        }
    }
}
