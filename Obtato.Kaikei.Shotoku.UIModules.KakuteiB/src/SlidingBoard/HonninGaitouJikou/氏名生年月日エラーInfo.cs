/*
 * Pairs an index with a 氏名生年月日設定エラー value; the presenter's spouse and dependent-relative error
 * properties return this type.
 */
using System;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonninGaitouJikou
{
    /// <summary>
    /// 氏名生年月日エラー情報
    /// </summary>
    public class 氏名生年月日エラーInfo
    {
        public int Index { get; set; }
        public 氏名生年月日設定エラー 氏名生年月日設定エラー { get; set; }
    }
}
