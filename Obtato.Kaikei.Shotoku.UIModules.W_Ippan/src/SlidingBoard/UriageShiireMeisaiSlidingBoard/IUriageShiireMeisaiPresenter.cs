using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;


namespace Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.UriageShiireMeisaiSlidingBoard
{
    /// <summary>
    /// 売上／仕入明細画面プレゼンターインターフェース
    /// </summary>
    public interface IUriageShiireMeisaiPresenter : IBasePresenter
    {
        /// <summary>
        /// ビューデータ
        /// </summary>
        UriageShiireMeisaiViewData ViewModel { get; set; }

        /// <summary>
        /// 指定の明細種別のデータを読み込む
        /// </summary>
        void LoadData(string meisaiType);

        /// <summary>
        /// 売上／仕入明細画面の更新処理
        /// </summary>
        void Update();

        /// <summary>
        /// 売上／仕入明細画面のヘルプ画面を表示する
        /// </summary>
        void ShowHelp();
    }
}
