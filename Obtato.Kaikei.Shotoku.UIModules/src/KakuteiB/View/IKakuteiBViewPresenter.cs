namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View
{
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// 確定申告B・申告書B(第一表)画面操作クラスのインターフェース
    /// </summary>
    public interface IKakuteiBViewPresenter
    {
        /// <summary>
        /// 確定申告B・申告書B(第一表)のModelデータのインスタンスを取得する
        /// </summary>
        申告書B_V2_0 BindData { get; }

        /// <summary>
        /// クラスを初期化する
        /// </summary>
        /// <param name="view">View</param>
        void Initialize(IKakuteiBView view);

        /// <summary>
        /// フォーカスを制御するかどうか
        /// </summary>
        bool DenyFocusControl { get; }
    }
}
