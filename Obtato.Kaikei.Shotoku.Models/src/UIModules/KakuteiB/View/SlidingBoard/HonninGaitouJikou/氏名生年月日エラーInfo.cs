using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonninGaitouJikou
{
    /// <summary>DataGrid用エラーInfo。</summary>
    public class 氏名生年月日エラーInfo
    {
        /// <summary>ソート用インデックス。</summary>
        public int Index { get; set; }

        /// <summary>氏名生年月日設定エラー情報。</summary>
        public 氏名生年月日設定エラー 氏名生年月日設定エラー { get; set; }
    }
}
