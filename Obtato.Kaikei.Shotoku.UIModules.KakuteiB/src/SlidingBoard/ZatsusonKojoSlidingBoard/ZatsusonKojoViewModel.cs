/*
 * Plain property bag that the casualty-loss presenter fills in Load and reads from in Save; it
 * holds no logic.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsusonKojoSlidingBoard
{
    /// <summary>
    /// 雑損控除額のバインドデータのモデル
    /// </summary>
    public class ZatsusonKojoViewModel
    {
        /// <summary>
        /// 損害金額等データ
        /// </summary>
        public 申告書B_ダイアログ雑損控除雑損控除額_V2_0 雑損控除額 { get; set; }
        /// <summary>
        /// 所得金額合計ラベル
        /// </summary>
        public string 所得金額合計ラベル { get; set; }
        public string 原因 { get; set; }
        public DateTime? 損害月日 { get; set; }
        public string 種類等 { get; set; }
        public int 原因_totalDigits { get; set; }
        public int 種類等_totalDigits { get; set; }
        /// <summary>
        /// Copied from 会計期間_自 at load; Save does not write it back.
        /// </summary>
        public DateTime? 開始月日 { get; set; }

        /// <summary>
        /// Set once in Load from the KakuteiBPage4Visible resource.
        /// </summary>
        public bool Page4Enabled { get; set; }
    }
}
