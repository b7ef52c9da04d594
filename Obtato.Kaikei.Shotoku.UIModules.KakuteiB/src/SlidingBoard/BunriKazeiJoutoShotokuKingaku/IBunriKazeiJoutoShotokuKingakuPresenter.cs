using System.Windows;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiJoutoShotokuKingaku
{
    /// <summary>
    /// 分離課税の譲渡所得金額の計算 Presenterインターフェース
    /// </summary>
    public interface IBunriKazeiJoutoShotokuKingakuPresenter : IBasePresenter
    {
        /// <summary>
        /// バインドデータ
        /// 分離課税の譲渡所得金額の計算データ
        /// </summary>
        分離課税の譲渡所得金額の計算 BindData { get; }
        /// <summary>
        /// 初期化処理
        /// </summary>
        void Initialize();
        /// <summary>
        /// 閉じる処理
        /// </summary>
        void Close();
        /// <summary>
        /// ヘルプ処理
        /// </summary>
        void ShowHelp();
        /// <summary>
        /// データ読込処理
        /// </summary>
        void LoadData();
        /// <summary>
        /// 保存処理
        /// </summary>
        bool Save();
        /// <summary>
        /// 計算処理
        /// </summary>
        void Calculate();
    }
}
