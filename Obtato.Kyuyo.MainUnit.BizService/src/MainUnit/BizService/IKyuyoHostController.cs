using System;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.MainUnit.BizService
{
    /// <summary>
    /// サービスホスト制御クラスのインターフェースです。
    /// </summary>
    public interface IKyuyoHostController
    {
        /// <summary>
        /// サービスホストを開始します。
        /// </summary>
        void StartHosting();

        /// <summary>
        /// サービスホストを終了します。
        /// </summary>
        void EndHosting();

        /// <summary>
        /// サービスが起動しているかどうかを判定します。
        /// </summary>
        /// <returns>サービスが起動しているかどうか</returns>
        bool IsRunnning();

        /// <summary>
        /// 外部接続サービスに接続しているかどうかを判定します。
        /// </summary>
        /// <returns>サービスに接続しているかどうか</returns>
        bool IsEstablished();

        /// <summary>
        /// 接続先サービスの年を設定する
        /// </summary>
        /// <param name="nYear">年</param>
        void SetServiceCurrentYear(int nYear);

        /// <summary>
        /// 法定調書／住民税：申告書画面を別窓で開く
        /// </summary>
        /// <param name="employeeId">従業員コード</param>
        /// <param name="viewKind">GetViewKind()の返す値（法定調書か住民税か）</param>
        void SetInitialShinkokushoView(Int64 employeeId, NenchoViewKind viewKind);

        /// <summary>
        /// リソース初期化
        /// リソースが未ロード状態なら、リソースロードを行う。
        /// </summary>
        void Initialize(); 
    }
}
