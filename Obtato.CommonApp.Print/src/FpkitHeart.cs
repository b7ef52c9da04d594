using System.Windows.Forms;

using Obtato.CommonApp.Print;
using Obtato.CommonApp.Print.Device;
using Obtato.CommonApp.Print.Win32Wrapper;
using Obtato.CommonApp.Print.control;

namespace Obtato.CommonApp.Print
{
    /// <summary>
    ///  FpkitHeart は、印刷の各種設定を保持する
    /// </summary>
    public class FpkitHeart
    {
        /// <summary>
        /// プリント出力を司る機器
        /// </summary>
        public Device.OutputDevice TargetDevice { get; set; }
		/// <summary>
		/// レイアウトの読み書きを行うコントローラー
		/// </summary>
        public RWController LayoutController { get; set; }

        #region 各種扱いのフラグ

        /// <summary>
        /// ゴーストページモードを使用するか
        /// </summary>
        public bool GhostMode { get; set; }
        /// <summary>
        /// 網掛けを行うか
        /// </summary>
        public bool Hatching { get; set; }
        /// <summary>
        /// 水平罫線を自動的にやるか
        /// </summary>
        public bool AutoHorizonCtrl { get; set; }
        /// <summary>
        /// 用紙に印刷したデータのレイアウト位置を記録しておくか
        /// </summary>
        public bool RecordingLayout { get; set; }
        /// <summary>
        /// ページ内に収まっているか
        /// </summary>
        public bool IsWithinPage { get; set; }
        /// <summary>
        /// 水平罫線の接続検索範囲の幅を広げ、ヘッダにも拡大するか
        /// </summary>
        public bool HorizonHeaderPrint { get; set; }
        /// <summary>
        /// 水平罫線の接続検索範囲の幅を広げ、フッタにも拡大するか
        /// </summary>
        public bool HorizonFooterPrint { get; set; }
        /// <summary>
        /// 次ページを実行するか
        /// </summary>
        public bool IsNext { get; set; }

        #endregion

        /// <summary>
        /// 用紙のマージン高
        /// </summary>
        public int PaperMarginHeight { get; set; }
        /// <summary>
        /// 用紙のマージン幅
        /// </summary>
        public int PaperMarginWidth { get; set; }
        /// <summary>
        /// 用紙の幅
        /// </summary>
        public int PaperWidth { get; set; }
        /// <summary>
        /// 用紙の高さ
        /// </summary>
        public int PaperHeight { get; set; }

        /// <summary>
        /// FpkitHeartを新規作成する
        /// </summary>
        public FpkitHeart()
        {
            // Only these two flags default to true. Every other flag starts false, and every paper
            // size and margin starts at zero until the caller sets it.
            this.Hatching = true;
            this.IsNext = true;
        }
    }
}
