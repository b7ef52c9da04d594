using System.Windows.Forms;
using log4net;
using System.Drawing;

namespace Obtato.CommonApp.Print
{
	/// <summary>
	/// 印刷処理で使用する定数を定義します。
	/// </summary>
	public class Fpkit
    {
        #region 定数
        /// <summary>
        /// レイアウトの取り込みを行う
        /// </summary>
        public const int PassThisBlockLayout = 1;
        /// <summary>
        /// 通常1ブロック通過
        /// </summary>
		public const int OKThisBlockLayout = 0;
        /// <summary>
        /// レイアウト取り込みに失敗した場合
        /// </summary>
        public const int NotThisBlockLayout = -1;
        /// <summary>
        /// 印刷を実行する
        /// </summary>
        public const int OKPrintStart = 1;
        /// <summary>
        /// 印刷するデータがないので、印刷せずに終了する
        /// </summary>
        public const int NoDataStopPrint = 0;
        /// <summary>
        /// 致命的なエラーにより印刷を中止する
        /// </summary>
        public const int CriticalErrorStop = -1;
        #endregion

		#region Transparent
		/// <summary>
		/// 透過色
		/// </summary>
		public static readonly Color Transparent =  Color.FromArgb(254, 255, 253);

		#endregion

	}
}
