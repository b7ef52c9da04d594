namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page1
{
    /// <summary>
    /// 申告書B Writeモードメニューバーの申告書入力画面操作
    /// </summary>
    public interface IKakuteiBPage1Presenter
    {
        /// <summary>
        /// 個人番号保存処理
        /// </summary>
        /// <param name="bango">番号</param>
        void SaveMyNumber( string bango );
    }
}
