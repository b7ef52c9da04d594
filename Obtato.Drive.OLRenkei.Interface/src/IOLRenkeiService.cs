using System.ServiceModel;
using Obtato.Drive.OLRenkei.Interface.Container;

namespace Obtato.Drive.OLRenkei.Interface
{
    /// <summary>
    /// 電子調書と連携サイトを連携するための<br />
    /// インターフェースI/F一覧
    /// </summary>
    [ServiceContract]
    public interface IOLRenkeiService
    {
        //-------------------------------------------
        /// <summary>
        /// 獲得が必要な一覧を取得
        /// 受任報酬入力
        /// </summary>
        /// <param name="request"></param>
        /// <returns>リクエストで要求された格納済み文字列データ</returns>
        [OperationContract]
        MessageContainer GetDataList(MessageContainer request);

        //-------------------------------------------
        /// <summary>
        /// 監査期間の取得
        /// 期間設定入力で利用する。
        /// </summary>
        /// <param name="request"></param>
        /// <returns>リクエストで要求された格納済み文字列データ</returns>
        [OperationContract]
        MessageContainer GetAuditPeriod(MessageContainer request);

        //-------------------------------------------
        /// <summary>
        /// 管理情報取得要求
        /// </summary>
        /// <param name="request"></param>
        /// <returns>リクエストで要求された格納済み文字列データ</returns>
        [OperationContract]
        StreamContainer GetAuditDataBegin( MessageContainer request );
        //-------------------------------------------
        /// <summary>
        /// 他 ユーザが作業中の一時停止情報を解除する
        /// </summary>
        /// <param name="request"></param>
        /// <returns>リクエストで要求された格納済み文字列データ</returns>
        [OperationContract]
        MessageContainer ResumeEdit( MessageContainer request );
        //-------------------------------------------
        /// <summary>
        /// 他ユーザ作業中の一時停止情報を破棄する
        /// </summary>
        /// <param name="request"></param>
        /// <returns>リクエストで要求された格納済み文字列データ</returns>
        [OperationContract]
        MessageContainer ReleaseExclusion( MessageContainer request );

        //-------------------------------------------
        /// <summary>
        /// 管理情報取得要求
        /// </summary>
        /// <param name="request"></param>
        /// <returns>リクエストで要求された格納済み文字列データ</returns>
        [OperationContract]
        StreamContainer GetAuditDataIntercept( MessageContainer request );

        //-------------------------------------------
        /// <summary>
        /// 履歴情報の一覧を取得
        /// 以降、チェックイン/チェックアウトが順番に出力する。
        /// </summary>
        /// <param name="request"></param>
        /// <returns>リクエストで要求された格納済み文字列データ</returns>
        [OperationContract]
        MessageContainer GetHistolyList(MessageContainer request);

        //-------------------------------------------
        /// <summary>
        /// 管理情報取得要求
        /// </summary>
        /// <param name="request"></param>
        /// <returns>リクエストで要求された格納済み文字列データ</returns>
        [OperationContract]
        StreamContainer GetAuditDataHistoly( MessageContainer request );

        //-------------------------------------------
        /// <summary>
        /// 作業データ保存
        /// </summary>
        /// <returns>リクエストで要求された格納済み文字列データ</returns>
        [OperationContract]
        MessageContainer SaveHistory(StreamContainer request);

        //-------------------------------------------
        /// <summary>
        /// 作業データ反映
        /// </summary>
        /// <returns>リクエストで要求された格納済み文字列データ</returns>
        [OperationContract]
        MessageContainer Reflect(StreamContainer request);

        //-------------------------------------------
        /// <summary>
        /// 実績一覧を取得
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        MessageContainer GetAchieveList(MessageContainer request);

        //-------------------------------------------
        /// <summary>
        /// 実績データのダウンロード
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        StreamContainer DownloadAchieveData(MessageContainer request);

        //-------------------------------------------
        /// <summary>
        /// コメント情報取得
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        CommentMessageContainer GetCommentInfo( CommentMessageContainer request );

        //-------------------------------------------
        /// <summary>
        /// コメント情報登録
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        CommentMessageContainer EntryCommentInfo( CommentMessageContainer request );

        //-------------------------------------------
        /// <summary>
        /// 既読情報登録情報取得
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        CommentMessageContainer EntryKidokuInfo( CommentMessageContainer request );

        

        /// <summary>
        /// OLREN_299
        /// OLREN_300
        /// 精算日に交互計算日を取得
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        MessageContainer SetSettlementDate(MessageContainer request);
    }
}
