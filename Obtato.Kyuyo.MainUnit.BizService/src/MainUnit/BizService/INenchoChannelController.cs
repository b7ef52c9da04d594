using System;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.MainUnit.BizService
{
    /// <summary>
    /// クライアント間連携用のクライアントコントローラーのインターフェースです。
    /// </summary>
    public interface INenchoChannelController
    {
        /// <summary>
        /// リソースロード
        /// </summary>
        void Initialize();

        /// <summary>
        /// リソース終了処理
        /// </summary>
        void Terminate();

        /// <summary>
        /// 給与データ変更通知処理
        /// </summary>
        /// <param name="updateKind">更新種別</param>
        void NotifyOfPayrollDataChanging(UpdateKind updateKind);

        /// <summary>
        /// 給与データ終了通知処理
        /// </summary>
        void NotifyOfPayrollDataClosing();

        /// <summary>
        /// 年調の各画面を開く
        /// </summary>
        /// <param name="empID">従業員ID</param>
        /// <param name="viewKind">画面種別</param>
        void OpenSpecificView(Int64 empID, NenchoViewKind viewKind);

        /// <summary>
        /// 確立状況検査
        /// </summary>
        /// <returns>結果</returns>
        bool IsEstablished();

        /// <summary>
        /// 付箋警告表示を設定
        /// </summary>
        /// <param name="isShowSystemFusenWarning">警告</param>
        void SetShowSystemFusenWarning(bool isShowSystemFusenWarning);

        /// <summary>
        /// 年調ナビがロード完了済かどうか
        /// </summary>
        /// <returns>ロード完了済かどうか</returns>
        bool IsNaviFrameLoaded();
    }
}
